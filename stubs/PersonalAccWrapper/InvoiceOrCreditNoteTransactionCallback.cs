// Replacement of the PersonalAccWrapper library for this module: the transactions a search finds, handed over in chunks.
using System;
using System.Collections.Generic;
using Stubs;

namespace PersonalAccWrapper {
	public partial class InvoiceOrCreditNoteTransactionCallback : RecordCallback<InvoiceOrCreditNoteTransaction> {
		public InvoiceOrCreditNoteTransactionCallback() { }
		internal InvoiceOrCreditNoteTransactionCallback(IEnumerable<Record> records, Func<Record, InvoiceOrCreditNoteTransaction> make) : base(records, make) { }
	}
}
