// Replacement of the FrameworkStringLists library for this module: the countries (data/countries.tsv) by name;
// GetIndex(string) of the base class finds a country by its name.
using FrameworkWrapper;

namespace FrameworkStringLists {
	public partial class CountryShortStringList : VarCom10.TVStringList {
		protected override void Fill() {
			foreach (CountryShort country in CountryShort.GetCountries()) Add(country.Name, country);
		}

		public CountryShort GetObject(ref int index) { return new CountryShort(((CountryShort)GetObjectAt(index)).ISOCode); }
		public int GetIndexByIsoCode(string isoCode) { return FindIndex(o => ((CountryShort)o).IsEqual(isoCode)); }
		public int GetIndex(CountryShort country) { return GetIndexByIsoCode(country.ISOCode); }

		/// <summary>The index of the country, adding it to the end of the list when it is missing.</summary>
		public int GetIndexWithAddItem(CountryShort country) {
			try {
				return GetIndex(country);
			} catch (BaseWrapper.InternalException) {
				Add(country.ToString(), new CountryShort(country.ISOCode));
				return Strings.Count - 1;
			}
		}
	}
}
