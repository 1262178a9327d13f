using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace NomledgerComponents {
	public partial class TVTransactionSumPanel : System.Windows.Forms.UserControl {
		public void LocaleChanged() { }
		public void SetTransactionSumData(NomledgerWrapper.TransactionSumData a0, bool a1) { }
	}
}
