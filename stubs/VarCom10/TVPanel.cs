using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace VarCom10 {
	public partial class TVPanel : System.Windows.Forms.Panel {
		public bool ShouldTranslate { get; set; }
		public string Caption { get; set; }
	}
}
