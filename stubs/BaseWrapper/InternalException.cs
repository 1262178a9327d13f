using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace BaseWrapper {
	public partial class InternalException : System.Exception {
		public InternalException(string a0) { }
		public InternalException() { }
	}
}
