// Replacement of the FrameworkWrapper library for this module: an entry of the bank directory (data/bankinstitutions.tsv:
// Id, BankCode, Swift, Name, Town, Country).
using System;
using BaseWrapper;

namespace FrameworkWrapper {
	public partial class BankInstitution : IDisposable {
		private readonly Stubs.Record mRow;

		internal BankInstitution(Stubs.Record row) { mRow = row; }

		public string GetBankCodeNumber() { return mRow.Get("BankCode"); }
		public string GetBic() { return mRow.Get("Swift"); }
		/// <summary>The bank's name.</summary>
		public VString GetCode() { return new VString(mRow.Get("Name")); }
		public string GetIsoCountry() { return mRow.Get("Country"); }
		public CountryShort GetCountry() { return new CountryShort(GetIsoCountry()); }
		public void Dispose() { }
	}
}
