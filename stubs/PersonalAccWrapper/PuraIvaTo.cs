using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace PersonalAccWrapper {
	public partial class PuraIvaTo {
		public void Assign(BaseWrapper.BWBoInterface a0) { }
		public void SetOidInvoiceOrCreditNote(string a0) { }
	}
}
