using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace FrameworkWrapper {
	public partial class ExchangeRate {
		public static FrameworkWrapper.ConversionRate GetConversionRateStruct(FrameworkWrapper.ConversionTable a0, FrameworkWrapper.VCurrency a1, FrameworkWrapper.VCurrency a2, BaseWrapper.VDate a3) { return default; }
	}
}
