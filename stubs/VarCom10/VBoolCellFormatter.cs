using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace VarCom10 {
	public partial class VBoolCellFormatter : VarCom10.VCellFormatter {
	}
}
