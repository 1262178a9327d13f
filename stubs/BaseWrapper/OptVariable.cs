using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace BaseWrapper {
	public partial class OptVariable<T> {
		public void Clear() { }
		public bool IsSet() { return default; }
		public T op_Implicit() { return default; }
		public void op_Assign(ref BaseWrapper.OptVariable<T> a0, T a1) { }
	}
}
