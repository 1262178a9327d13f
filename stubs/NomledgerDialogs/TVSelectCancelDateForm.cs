using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace NomledgerDialogs {
	public partial class TVSelectCancelDateForm : VarCom10.TVForm {
		public void SetCompanyShort(FrameworkWrapper.CompanyShort a0) { }
		public void GetDate(ref BaseWrapper.VDate a0) { }
		public void GetFinancialYear(ref NomledgerWrapper.FinancialYear a0) { }
	}
}
