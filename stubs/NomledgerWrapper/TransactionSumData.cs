// Replacement of the NomledgerWrapper library for this module: what the sum panel shows: the split's debit, credit and out-of-balance sums
// and the count and total of the selected transaction's batch.
using System;
using BaseWrapper;

namespace NomledgerWrapper {
	public partial class TransactionSumData : IDisposable {
		/// <summary>Null when there is no split.</summary>
		public NomledgerComponents.SumTotals Totals { get; private set; }
		public bool HasBatch { get; private set; }
		public int BatchCount { get; private set; }
		public VFixed BatchTotal { get; private set; } = new VFixed(0);

		/// <param name="selectedData">the list's selected row: a transaction with batch totals or a Batch (anything else: no batch figures)</param>
		public TransactionSumData(NomledgerComponents.SumTotals totals, object selectedData) {
			Totals = totals;
			if (selectedData is PersonalAccWrapper.InvoiceOrCreditNoteTransactionWithBatchTotals transaction) {
				HasBatch = true;
				BatchCount = transaction.GetBatchCount();
				BatchTotal = new VFixed(transaction.GetBatchTotal());
			} else if (selectedData is Batch batch) {
				HasBatch = true;
				BatchCount = batch.GetTransactionCount();
				BatchTotal = batch.GetTotal();
			}
		}

		public void Dispose() { }
	}
}
