// Replacement of the FrameworkWrapper library for this module: a country by ISO code; name, EU flag and language from data/countries.tsv.
using System.Collections.Generic;
using System.Linq;

namespace FrameworkWrapper {
	public partial class CountryShort {
		public string ISOCode { get; set; } = "";

		public CountryShort() { }
		public CountryShort(string isoCode) { ISOCode = isoCode ?? ""; }

		public static List<CountryShort> GetCountries() {
			return Stubs.Store.Table("countries").Select(r => new CountryShort(r.Id)).ToList();
		}

		private Stubs.Record Row { get { return Stubs.Store.Get("countries", ISOCode); } }
		public string Name { get { return Row?.Get("Name") ?? ISOCode; } }
		public bool IsEU { get { return Row != null && Row.GetBool("EU"); } }
		public Language Language { get { return Row == null ? null : new Language(Row.Get("Language")); } }

		/// <summary>True when the code names no stored country.</summary>
		public bool IsNew() { return Row == null; }
		public bool IsEqual(string isoCode) { return string.Equals(ISOCode, isoCode, System.StringComparison.OrdinalIgnoreCase); }
		public bool IsEqual(CountryShort other) { return other != null && IsEqual(other.ISOCode); }
		/// <summary>The country's short text (its name), as lists show it.</summary>
		public override string ToString() { return Name; }
	}
}
