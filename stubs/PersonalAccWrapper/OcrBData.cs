using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace PersonalAccWrapper {
	public partial class OcrBData : System.IDisposable {
		public string GetUserNumber() { return default; }
		public bool HasAmount() { return default; }
		public BaseWrapper.VFixed GetAmount() { return default; }
		public bool HasCurrency() { return default; }
		public FrameworkWrapper.VCurrency GetCurrency() { return default; }
		public BaseWrapper.NativeString GetPostChequeAccount() { return default; }
		public BaseWrapper.NativeString GetESRNumber() { return default; }
		public void Dispose() { }
	}
}
