using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace PersonalAccWrapper {
	public partial class PersonalBalance {
		public static NomledgerWrapper.Balance GetBalance(NomledgerWrapper.FinancialYear a0, PersonalAccWrapper.PersonalAccountShort a1, FrameworkWrapper.VCurrency a2, string a3, string a4) { return default; }
	}
}
