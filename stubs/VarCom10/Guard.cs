using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace VarCom10 {
	public partial class Guard : System.IDisposable {
		public Guard(VarCom10.VDocumentController a0) { }
		public void Dispose() { }
	}
}
