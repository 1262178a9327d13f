using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace VarCom10 {
	public partial class TVMemo : System.Windows.Forms.TextBox {
		public int MaxLines { get; set; }
		public bool Required { get; set; }
		public System.Drawing.Color RequiredColor { get; set; }
	}
}
