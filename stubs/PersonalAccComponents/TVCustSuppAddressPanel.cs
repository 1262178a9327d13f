using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace PersonalAccComponents {
	public partial class TVCustSuppAddressPanel : System.Windows.Forms.UserControl {
		public PersonalAccWrapper.PersonalAccountAddress GetPersonalAccountAddress() { return default; }
		public bool VFieldsRequired { get; set; }
		public WinForms.Control ShortAddressEditPanel { get; set; }
		public void SetPersonalAccountAddress(PersonalAccWrapper.PersonalAccountAddress a0) { }
		public bool VShortAddressRequired { get; set; }
		public VFrameworkComponents.TVAddressPanel VAddressPanel1;
	}
}
