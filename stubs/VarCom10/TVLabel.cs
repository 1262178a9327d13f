using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace VarCom10 {
	public partial class TVLabel : System.Windows.Forms.Label {
		public bool AutoTruncate { get; set; }
		public WinForms.ButtonBase CheckBox { get; set; }
		public WinForms.Control FocusControl { get; set; }
		public WinForms.AutoSizeMode AutoSizeMode { get; set; }
	}
}
