using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace BaseWrapper {
	public partial class VString : System.IDisposable {
		public static implicit operator string(BaseWrapper.VString s) { return default; }
		public string op_Implicit() { return default; }
		public VString(string a0) { }
		public bool IsEqual(BaseWrapper.VString a0) { return default; }
		public void Dispose() { }
	}
}
