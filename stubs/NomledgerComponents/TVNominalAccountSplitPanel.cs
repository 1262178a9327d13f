using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace NomledgerComponents {
	public partial class TVNominalAccountSplitPanel : System.Windows.Forms.UserControl {
		public void FocusNLTabSheet() { }
		public void FocusTabSheet(WinForms.TabPage a0) { }
		public void AddTabSheet(WinForms.TabPage a0) { }
		public VarCom10.TVPageControl PageControl1;
	}
}
