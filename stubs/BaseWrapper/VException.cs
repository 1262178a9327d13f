using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace BaseWrapper {
	public partial class VException : System.Exception {
		public string Domain() { return default; }
		public int ErrorNumber() { return default; }
	}
}
