// Replacement of the PersonalAccWrapper library for this module: a transaction of a batch list together with the batch's count and total (base currency, credit notes negative, cancelled ones left out).
using System.Linq;
using BaseWrapper;

namespace PersonalAccWrapper {
	public partial class InvoiceOrCreditNoteTransactionWithBatchTotals : InvoiceOrCreditNoteTransaction {
		private int mBatchCount;
		private decimal mBatchTotal;
		private bool mHasFigures;

		public InvoiceOrCreditNoteTransactionWithBatchTotals() { }
		public InvoiceOrCreditNoteTransactionWithBatchTotals(InvoiceOrCreditNoteTransactionWithBatchTotals other) : base(other) { mBatchCount = other.mBatchCount; mBatchTotal = other.mBatchTotal; mHasFigures = other.mHasFigures; }
		internal InvoiceOrCreditNoteTransactionWithBatchTotals(InvoiceOrCreditNoteTransaction transaction, int batchCount, decimal batchTotal) : base(transaction) {
			mBatchCount = batchCount;
			mBatchTotal = batchTotal;
			mHasFigures = true;
		}

		public int GetBatchCount() { Figures(); return mBatchCount; }
		public VFixed GetBatchTotal() { Figures(); return new VFixed(mBatchTotal); }

		/// <summary>A row made from a plain transaction (a list given its transactions) takes its batch's figures from the store.</summary>
		private void Figures() {
			if (mHasFigures || GetOidBatch().Length == 0) return;
			BatchFigures(Stubs.Store.Where("transactions", r => r.Get("BatchId") == GetOidBatch() && r.GetBool("Receivable") == R.GetBool("Receivable")).ToList(), out mBatchCount, out mBatchTotal);
			mHasFigures = true;
		}
	}
}
