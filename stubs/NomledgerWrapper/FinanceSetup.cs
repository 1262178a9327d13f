// Replacement of the NomledgerWrapper library for this module: the finance setup of a company (table financesetups): its ledger,
// rate tables, down-payment and reverse-charge settings.
using System.Collections.Generic;
using System.Linq;
using FrameworkWrapper;
using Stubs;

namespace NomledgerWrapper {
	public partial class FinanceSetup : StoreObject {
		public FinanceSetup() { }
		public FinanceSetup(Record row) : base(row) { }

		/// <summary>The company's setup (an empty one when it has none).</summary>
		public static FinanceSetup GetFinanceSetup(string companyId) {
			return new FinanceSetup(Store.Where("financesetups", r => r.Get("CompanyId") == companyId).FirstOrDefault());
		}

		public string GetCompanyId() { return Data.Get("CompanyId"); }
		public bool GetFinalInvoiceWithDownPaymentRequest() { return Data.GetBool("FinalInvoiceWithDownPaymentRequest"); }
		public bool HasIntermediateAccountForDownPaymentRequest() { return GetIntermediateAccountForDownPaymentRequest() != null; }
		public NominalLedgerItemMedium GetIntermediateAccountForDownPaymentRequest() { return NominalLedgerItemMedium.GetByCode(GetCompanyId(), Data.Get("IntermediateAccount")); }
		public ConversionTable GetSalesInvoiceRatesTable() { return new ConversionTable(Data.Get("SalesInvoiceRates")); }
		public ConversionTable GetInvoiceRatesTable() { return new ConversionTable(Data.Get("InvoiceRates")); }
		public bool HasTaxOfficeRatesTable() { return Data.Get("TaxOfficeRates") != ""; }
		public ConversionTable GetTaxOfficeRatesTable() { return new ConversionTable(Data.Get("TaxOfficeRates")); }
		public bool IsReverseChargeMethod() { return Data.GetBool("ReverseChargeMethod"); }
		public bool HasReverseChargeFinancialYear() { return GetReverseChargeFinancialYear() != null; }
		public FinancialYear GetReverseChargeFinancialYear() { return FinancialYear.GetFinancialYear(Data.Get("ReverseChargeFinancialYearId")); }
		public Ledger GetLedger() { return Ledger.GetLedger(Data.Get("LedgerId")); }
		public FinanceSetupShort GetFinanceSetupShort() { return new FinanceSetupShort(Data); }

		/// <summary>The other companies of the centralized-payment group (column GroupCompanies, ids separated by ',').</summary>
		public List<CompanyShort> GetCompanies() {
			return Data.Get("GroupCompanies").Split(',').Where(id => id.Trim() != "").Select(id => CompanyShort.GetCompanyShort(id.Trim())).Where(c => c != null).ToList();
		}
	}
}
