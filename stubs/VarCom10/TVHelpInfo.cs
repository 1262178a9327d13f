using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace VarCom10 {
	public partial class TVHelpInfo : System.Windows.Forms.Control {
		public TVHelpInfo(ComponentModel.IContainer a0) { }
		public WinForms.BorderStyle BorderStyle { get; set; }
		public string HelpFile { get; set; }
		public string HelpPage { get; set; }
	}
}
