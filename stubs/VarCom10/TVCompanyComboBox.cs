using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace VarCom10 {
	public partial class TVCompanyComboBox : System.Windows.Forms.ToolStripComboBox {
	}
}
