using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace VarCom10 {
	public partial class TVPageControl : System.Windows.Forms.TabControl {
		public WinForms.TabPage ActivePage { get; set; }
		public int ActivePageIndex { get; set; }
		public void ShowPage(WinForms.TabPage a0) { }
		public void HidePage(WinForms.TabPage a0) { }
		public void InitializeOriginalState() { }
	}
}
