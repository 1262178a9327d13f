using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace NomledgerStringLists {
	public partial class FinancialYearStringList : VarCom10.TVStringList {
		public FinancialYearStringList(FrameworkWrapper.CompanyShort a0, bool a1) { }
		public NomledgerWrapper.FinancialYear GetObject(ref int index) { return default; }
	}
}
