using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace PersonalAccWrapper {
	public partial class DownPaymentRequestDataFilter : System.IDisposable {
		public void SetProcessId(BaseWrapper.VString a0) { }
		public void SetOidEnteredCurrency(BaseWrapper.ObjectID a0) { }
		public void SetOidFinalInvoice(BaseWrapper.ObjectID a0) { }
		public void SetPersonalAccountShort(PersonalAccWrapper.PersonalAccountShort a0) { }
		public DownPaymentRequestDataFilter(PersonalAccWrapper.DownPaymentRequestDataFilter a0) { }
		public DownPaymentRequestDataFilter() { }
		public void Dispose() { }
	}
}
