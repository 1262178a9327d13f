using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace BaseWrapper {
	public partial class Config {
		public static BaseWrapper.Config GetConfig() { return default; }
		public string GetSemiramisBaseUrl() { return default; }
	}
}
