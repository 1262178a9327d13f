using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace VPersonalAccountDialogs {
	public partial class TVPersonalAccountNotesForm : VarCom10.TVForm {
		public void Show(PersonalAccWrapper.PersonalAccount account) { }
	}
}
