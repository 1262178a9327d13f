// Replacement of the NomledgerWrapper library for this module: the short form of a tax code (its code and the base dates of its rates).
using BaseWrapper;
using Stubs;

namespace NomledgerWrapper {
	public partial class TaxCodeShort : StoreObject {
		public TaxCodeShort() { }
		public TaxCodeShort(Record row) : base(row) { }

		public string GetCode() { return Data.Get("Code"); }
		/// <summary>Which date the invoice rate is taken from (column BaseDateInvRate: 0 transaction, 1 document, 2 tax date).</summary>
		public BaseDateInvRateEnum GetBaseDateInvRate() { return (BaseDateInvRateEnum)Data.GetInt("BaseDateInvRate"); }
		public BaseDateInvTaxRateEnum GetBaseDateInvTaxRate() { return (BaseDateInvTaxRateEnum)Data.GetInt("BaseDateInvTaxRate"); }
	}
}
