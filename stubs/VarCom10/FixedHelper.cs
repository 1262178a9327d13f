using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace VarCom10 {
	public partial class FixedHelper {
		public static BaseWrapper.VFixed GetDbFixed(string a0) { return default; }
		public static string GetViewFixed(BaseWrapper.VFixed a0) { return default; }
	}
}
