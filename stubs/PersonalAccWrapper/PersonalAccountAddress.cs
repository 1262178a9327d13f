using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace PersonalAccWrapper {
	public partial class PersonalAccountAddress {
		public PersonalAccountAddress() { }
		public PersonalAccountAddress(PersonalAccWrapper.PersonalAccountAddress a0) { }
		public string EcTaxNumber { get; set; }
		public string ShortAddress { get; set; }
		public bool IsEmpty { get; set; }
		public FrameworkWrapper.PostalAddress PostalAddress { get; set; }
	}
}
