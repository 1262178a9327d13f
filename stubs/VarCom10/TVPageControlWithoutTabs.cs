using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace VarCom10 {
	public partial class TVPageControlWithoutTabs : System.Windows.Forms.TabControl {
		public int ActivePageIndex { get; set; }
		public WinForms.TabPage ActivePage { get; set; }
	}
}
