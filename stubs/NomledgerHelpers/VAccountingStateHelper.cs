using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace NomledgerHelpers {
	public partial class VAccountingStateHelper : System.IDisposable {
		public FrameworkWrapper.CompanyShort GetCompanyShort() { return default; }
		public void SetDate(BaseWrapper.VDate a0) { }
		public void SetFinancialYear(NomledgerWrapper.FinancialYear a0) { }
		public FrameworkWrapper.VCurrency GetBaseCurrency() { return default; }
		public BaseWrapper.Jurisdiction GetJurisdiction() { return default; }
		public FrameworkWrapper.Company GetCompany() { return default; }
		public NomledgerWrapper.FinancialYear GetFinancialYear() { return default; }
		public bool CheckCompany(FrameworkWrapper.CompanyShort a0) { return default; }
		public void SetCompanyShort(FrameworkWrapper.CompanyShort a0) { }
		public bool HasExistingCompany() { return default; }
		public NomledgerWrapper.FinanceSetup GetFinanceSetup() { return default; }
		public void Dispose() { }
	}
}
