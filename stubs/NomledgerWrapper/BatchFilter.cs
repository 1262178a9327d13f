using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace NomledgerWrapper {
	public partial class BatchFilter : System.IDisposable {
		public BatchFilter() { }
		public BatchFilter(NomledgerWrapper.BatchFilter other) { }
		public void Dispose() { }
	}
}
