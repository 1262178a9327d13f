using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace FrameworkWrapper {
	public partial class ConversionRate {
		public void SetRate(BaseWrapper.VFixed a0) { }
		public void SetIsInverseRate(bool a0) { }
		public BaseWrapper.VFixed GetRate() { return default; }
		public bool IsInverseRate() { return default; }
		public ConversionRate(BaseWrapper.VFixed a0, bool a1) { }
	}
}
