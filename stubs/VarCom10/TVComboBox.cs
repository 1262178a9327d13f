using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace VarCom10 {
	public partial class TVComboBox : System.Windows.Forms.ComboBox {
		public System.Drawing.Color AdditionalColor { get; set; }
		public char Delimiter { get; set; }
		public int DropDownColumns { get; set; }
		public int ItemIndex { get; set; }
		public string LicenseCode { get; set; }
		public bool Required { get; set; }
		public System.Drawing.Color RequiredColor { get; set; }
		public VarCom10.TVStringList VItems { get; set; }
		public void Reload() { }
	}
}
