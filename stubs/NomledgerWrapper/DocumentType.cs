using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace NomledgerWrapper {
	public partial class DocumentType : System.IDisposable {
		public bool IsNew() { return default; }
		public void Dispose() { }
	}
}
