using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace VarCom10 {
	public partial class TVEdit : System.Windows.Forms.TextBox {
		public bool Required { get; set; }
		public System.Drawing.Color RequiredColor { get; set; }
		public bool IsChanged() { return default; }
		public void GetBankInstitution(ref FrameworkWrapper.BankInstitution a0) { }
		public void SetFilter(FrameworkWrapper.BankInstitutionFilter a0) { }
	}
}
