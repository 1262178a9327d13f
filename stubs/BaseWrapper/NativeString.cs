using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace BaseWrapper {
	public partial class NativeString {
		public bool empty() { return default; }
		public unsafe sbyte* c_str() { return default; }
	}
}
