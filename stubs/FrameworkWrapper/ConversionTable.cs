using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace FrameworkWrapper {
	public partial class ConversionTable : System.IDisposable {
		public void Assign(FrameworkWrapper.ConversionTable other) { }
		public void Dispose() { }
	}
}
