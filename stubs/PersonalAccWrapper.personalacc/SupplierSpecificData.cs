using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace PersonalAccWrapper.personalacc {
	public partial class SupplierSpecificData {
		public SupplierSpecificData() { }
		public SupplierSpecificData(PersonalAccWrapper.personalacc.SupplierSpecificData a0) { }
		public bool ForcedPayment { get; set; }
		public PersonalAccWrapper.EsrPayment EsrPayment { get; set; }
		public bool HasEsrPayment { get; set; }
		public object JpkDocType { get; set; }
	}
}
