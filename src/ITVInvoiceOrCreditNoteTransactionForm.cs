namespace VInvoiceOrCreditNoteTransaction
{
	/// <summary>
	/// Implemented by a variant of the form that fixes the ledger side. Initialize asks it for the
	/// side after the states are built.
	/// </summary>
	public interface ITVInvoiceOrCreditNoteTransactionForm
	{
		void InitializeInternal();
		bool IsInvoiceReceivable();
	}
}
