// Replacement of the NomledgerWrapper library for this module: the short form of a company's finance setup (its ids and rate tables).
using Stubs;

namespace NomledgerWrapper {
	public partial class FinanceSetupShort : StoreObject {
		public FinanceSetupShort() { }
		public FinanceSetupShort(Record row) : base(row) { }
		public string GetCompanyId() { return Data.Get("CompanyId"); }
		public string GetOidLedger() { return Data.Get("LedgerId"); }
	}
}
