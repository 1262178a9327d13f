using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace NomledgerWrapper {
	public partial class FinanceSetup {
		public bool GetFinalInvoiceWithDownPaymentRequest() { return default; }
		public bool HasIntermediateAccountForDownPaymentRequest() { return default; }
		public NomledgerWrapper.NominalLedgerItemMedium GetIntermediateAccountForDownPaymentRequest() { return default; }
		public FrameworkWrapper.ConversionTable GetSalesInvoiceRatesTable() { return default; }
		public FrameworkWrapper.ConversionTable GetInvoiceRatesTable() { return default; }
		public NomledgerWrapper.FinanceSetupShort GetFinanceSetupShort() { return default; }
		public bool HasTaxOfficeRatesTable() { return default; }
		public FrameworkWrapper.ConversionTable GetTaxOfficeRatesTable() { return default; }
		public bool IsReverseChargeMethod() { return default; }
		public bool HasReverseChargeFinancialYear() { return default; }
		public NomledgerWrapper.FinancialYear GetReverseChargeFinancialYear() { return default; }
		public NomledgerWrapper.Ledger GetLedger() { return default; }
		public List<FrameworkWrapper.CompanyShort> GetCompanies() { return default; }
	}
}
