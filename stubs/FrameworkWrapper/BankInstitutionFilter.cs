// Replacement of the FrameworkWrapper library for this module: narrows bank directory lookups to a country.
using System;
using System.Linq;
using BaseWrapper;

namespace FrameworkWrapper {
	public partial class BankInstitutionFilter : IDisposable {
		/// <summary>The ISO code of the country; empty = every country.</summary>
		public string IsoCountry { get; private set; } = "";

		public void SetIsoCountry(VString isoCountry) { IsoCountry = isoCountry == null ? "" : isoCountry.ToString(); }

		/// <summary>The bank with this bank code (clearing number) in the filter's country, or null.</summary>
		public BankInstitution FindByBankCode(string bankCode) { return Find("BankCode", bankCode); }

		/// <summary>The bank with this SWIFT/BIC in the filter's country, or null.</summary>
		public BankInstitution FindBySwift(string swift) { return Find("Swift", swift); }

		private BankInstitution Find(string column, string value) {
			value = (value ?? "").Trim();
			if (value.Length == 0) return null;
			Stubs.Record row = Stubs.Store.Where("bankinstitutions", r => string.Equals(r.Get(column), value, StringComparison.OrdinalIgnoreCase)
				&& (IsoCountry.Length == 0 || r.Get("Country") == IsoCountry)).FirstOrDefault();
			return row == null ? null : new BankInstitution(row);
		}

		public void Dispose() { }
	}
}
