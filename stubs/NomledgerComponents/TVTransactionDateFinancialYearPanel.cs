using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace NomledgerComponents {
	public partial class TVTransactionDateFinancialYearPanel : System.Windows.Forms.UserControl {
		public void GetFinancialYear(ref NomledgerWrapper.FinancialYear a0) { }
		public BaseWrapper.VDate GetDate() { return default; }
		public void SetCompanyShort(FrameworkWrapper.CompanyShort a0) { }
	}
}
