using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace PersonalAccComponents {
	public partial class TVTermOfPaymentField : System.Windows.Forms.UserControl {
		public PersonalAccWrapper.TermOfPayment GetTermOfPayment() { return default; }
		public void SetTermOfPayment(PersonalAccWrapper.TermOfPayment a0) { }
	}
}
