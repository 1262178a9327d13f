using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace BaseWrapper {
	public partial class VExceptionMgr {
		public static void ThrowException(string a0, int a1) { }
		public static BaseWrapper.VException GetException(string a0, int a1) { return default; }
	}
}
