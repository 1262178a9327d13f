using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace VarCom10 {
	public partial class TVDateField : System.Windows.Forms.UserControl {
		public bool Required { get; set; }
		public System.Drawing.Color RequiredColor { get; set; }
		public BaseWrapper.VDate GetVDate() { return default; }
		public void SetDate(BaseWrapper.VDate date) { }
		public void SetDate(System.DateTime date) { }
		public bool IsChanged() { return default; }
		public System.DateTime GetDate() { return default; }
	}
}
