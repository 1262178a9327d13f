using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace BaseWrapper {
	public partial class Priravio {
		public int GetUserID() { return default; }
		public bool IsRunningInSemiramis() { return default; }
		public bool IsWritingTranslation() { return default; }
		public static BaseWrapper.Priravio Instance() { return default; }
	}
}
