using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace FrameworkWrapper {
	public partial class VCurrency {
		public BaseWrapper.ObjectID ObjectID { get; set; }
		public decimal Format(decimal a0) { return default; }
		public string Code { get; set; }
		public int DecimalPlaces { get; set; }
		public VCurrency(FrameworkWrapper.VCurrency a0) { }
		public VCurrency() { }
		public bool IsEqual(FrameworkWrapper.VCurrency a0) { return default; }
		public decimal RoundAmount(decimal a0) { return default; }
		public bool IsNew() { return default; }
		public string Note { get; set; }
	}
}
