using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace NomledgerHelpers {
	public partial class VAccountingStateHelperException : System.Exception {
	}
}
