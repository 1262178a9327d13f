using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace PersonalAccWrapper {
	public partial class InvoiceOrCreditNoteTransactionFilter {
		public void SetTransactionFilter(NomledgerWrapper.TransactionFilter a0) { }
		public void SetPersonalAccountShort(PersonalAccWrapper.PersonalAccountShort a0) { }
		public void ClearPersonalAccountShort() { }
		public void SetIsCustomer(bool a0) { }
		public void SetVoucherType(ref PersonalAccWrapper.VoucherTypeEnum a0) { }
		public InvoiceOrCreditNoteTransactionFilter(PersonalAccWrapper.InvoiceOrCreditNoteTransactionFilter a0) { }
		public InvoiceOrCreditNoteTransactionFilter() { }
	}
}
