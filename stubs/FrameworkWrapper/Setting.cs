using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace FrameworkWrapper {
	public partial class Setting : System.IDisposable {
		public static List<FrameworkWrapper.Setting> GetSettings(string a0, string a1) { return default; }
		public BaseWrapper.VFixed GetValue() { return default; }
		public void SetSection(string a0) { }
		public void SetKey(string a0) { }
		public void SetValue(BaseWrapper.VString a0) { }
		public static void Save(List<FrameworkWrapper.Setting> a0, string a1, string a2) { }
		public void Dispose() { }
	}
}
