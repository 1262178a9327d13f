using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace VarCom10 {
	public partial class TVEditPanel : System.Windows.Forms.UserControl {
		public object Bitmap { get; set; }
		public int MaxLength { get; set; }
		public bool Required { get; set; }
		public System.Drawing.Color RequiredColor { get; set; }
		public event System.Action<object> OnPanelExit;
		public event System.Action<object> OnButtonClick;
		public bool IsChanged() { return default; }
	}
}
