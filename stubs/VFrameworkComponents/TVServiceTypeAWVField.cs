using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace VFrameworkComponents {
	public partial class TVServiceTypeAWVField : System.Windows.Forms.UserControl {
		public string GetOidServiceTypeAWV() { return default; }
		public void SetServiceTypeAWVCode(string a0) { }
	}
}
