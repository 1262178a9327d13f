using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace BaseWrapper {
	public partial class Jurisdiction {
		public Jurisdiction(BaseWrapper.JurisdictionEnum a0) { }
		public bool UsesESR { get; set; }
		public bool UsesTaxRegister { get; set; }
		public bool UsesCorrectionDocument { get; set; }
		public bool UsesKsefNumber { get; set; }
		public bool UsesTaxDate { get; set; }
		public bool UsesDeliveryAddress { get; set; }
		public bool UsesJPKVAT { get; set; }
		public bool AllwaysHaveAdditionalTaxEntryForECPurchase { get; set; }
		public bool UsesMultipleTaxCodes { get; set; }
	}
}
