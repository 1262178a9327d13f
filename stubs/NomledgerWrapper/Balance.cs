using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace NomledgerWrapper {
	public partial class Balance {
		public Balance(NomledgerWrapper.Balance a0) { }
		public BaseWrapper.VFixed BalanceValue { get; set; }
	}
}
