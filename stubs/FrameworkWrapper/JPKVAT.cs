using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace FrameworkWrapper {
	public partial class JPKVAT {
		public FrameworkWrapper.DocumentTypeJPKVATEnum DocumentTypeJPKVAT { get; set; }
		public FrameworkWrapper.GTU GTU { get; set; }
		public bool IsTaxCorrection { get; set; }
		public FrameworkWrapper.IndicatorsJPKVAT IndicatorsJPKVAT { get; set; }
	}
}
