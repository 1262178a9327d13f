using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace PersonalAccWrapper {
	public partial class DeliveryAddress {
		public BaseWrapper.VATCheck CheckVAT(BaseWrapper.ObjectID a0) { return default; }
		public bool HasPostalAddress { get; set; }
		public FrameworkWrapper.PostalAddress PostalAddress { get; set; }
		public string DeliveryEcTaxNumber { get; set; }
		public bool HasVATCheck { get; set; }
		public BaseWrapper.VATCheck VATCheck { get; set; }
	}
}
