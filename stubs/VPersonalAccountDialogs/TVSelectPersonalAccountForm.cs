using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace VPersonalAccountDialogs {
	public partial class TVSelectPersonalAccountForm : VarCom10.TVForm {
		public WinForms.DialogResult ShowForm(PersonalAccWrapper.PersonalAccountFilter a0, bool a1, bool a2) { return default; }
		public WinForms.DialogResult ShowForm(PersonalAccWrapper.PersonalAccountFilter a0, bool a1, bool a2, bool a3) { return default; }
		public TVSelectPersonalAccountForm(VarCom10.VDocumentController a0) { }
		public PersonalAccWrapper.PersonalAccount GetSelectedAccount() { return default; }
	}
}
