using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace FrameworkWrapper {
	public partial class ForeignCurrencyRate {
		public void SetCurrency(FrameworkWrapper.VCurrency a0) { }
		public void SetConversionRate(FrameworkWrapper.ConversionRate a0) { }
		public void SetBaseTotal(BaseWrapper.VFixed a0) { }
		public BaseWrapper.VFixed GetBaseTotal() { return default; }
		public FrameworkWrapper.VCurrency GetCurrency() { return default; }
	}
}
