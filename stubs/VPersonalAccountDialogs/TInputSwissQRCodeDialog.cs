using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace VPersonalAccountDialogs {
	public partial class TInputSwissQRCodeDialog : VarCom10.TVForm {
	}
}
