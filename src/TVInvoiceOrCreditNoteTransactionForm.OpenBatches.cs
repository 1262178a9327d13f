namespace VInvoiceOrCreditNoteTransaction
{
	public partial class TVInvoiceOrCreditNoteTransactionForm
	{
		/// <summary>
		/// Asks whether to open the batches when the current company has open batches of this
		/// ledger; yes goes to the batch list, with the cursor on the first open batch.
		/// </summary>
		protected void CheckForOpenBatches()
		{
			if (mBatchListState.HasOpenBatches() && ShowOpenBatchDialog())
			{
				mInvoiceOrCreditNoteTransactionController.SetState(mBatchListState);
				mBatchListState.SelectOpenBatch();
			}
		}
	}
}
