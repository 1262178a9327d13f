// Replacement of the PersonalAccWrapper library for this module: a transaction of a batch list together with the batch's count and total (base currency, credit notes negative, cancelled ones left out).
using BaseWrapper;

namespace PersonalAccWrapper {
	public partial class InvoiceOrCreditNoteTransactionWithBatchTotals : InvoiceOrCreditNoteTransaction {
		private int mBatchCount;
		private decimal mBatchTotal;

		public InvoiceOrCreditNoteTransactionWithBatchTotals() { }
		public InvoiceOrCreditNoteTransactionWithBatchTotals(InvoiceOrCreditNoteTransactionWithBatchTotals other) : base(other) { mBatchCount = other.mBatchCount; mBatchTotal = other.mBatchTotal; }
		internal InvoiceOrCreditNoteTransactionWithBatchTotals(InvoiceOrCreditNoteTransaction transaction, int batchCount, decimal batchTotal) : base(transaction) {
			mBatchCount = batchCount;
			mBatchTotal = batchTotal;
		}

		public int GetBatchCount() { return mBatchCount; }
		public VFixed GetBatchTotal() { return new VFixed(mBatchTotal); }
	}
}
