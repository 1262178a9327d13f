using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace BaseWrapper {
	public partial class OptBool : System.IDisposable {
		public static implicit operator bool(BaseWrapper.OptBool b) { return default; }
		public bool op_Implicit() { return default; }
		public bool IsSet() { return default; }
		public void op_Assign(bool a0) { }
		public void Dispose() { }
	}
}
