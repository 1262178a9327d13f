using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace BaseWrapper {
	public partial class ObjectID : System.IDisposable {
		public static implicit operator string(BaseWrapper.ObjectID o) { return default; }
		public static implicit operator BaseWrapper.ObjectID(string s) { return default; }
		public bool IsEmpty() { return default; }
		public void op_Assign(BaseWrapper.ObjectID a0) { }
		public ObjectID(string a0) { }
		public void Assign(BaseWrapper.ObjectID a0) { }
		public void Dispose() { }
	}
}
