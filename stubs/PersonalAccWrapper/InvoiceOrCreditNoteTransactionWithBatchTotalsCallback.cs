// Replacement of the PersonalAccWrapper library for this module: the transactions of a batch, handed over in chunks.
using System;
using System.Collections.Generic;
using Stubs;

namespace PersonalAccWrapper {
	public partial class InvoiceOrCreditNoteTransactionWithBatchTotalsCallback : RecordCallback<InvoiceOrCreditNoteTransactionWithBatchTotals> {
		public InvoiceOrCreditNoteTransactionWithBatchTotalsCallback() { }
		internal InvoiceOrCreditNoteTransactionWithBatchTotalsCallback(IEnumerable<Record> records, Func<Record, InvoiceOrCreditNoteTransactionWithBatchTotals> make) : base(records, make) { }
	}
}
