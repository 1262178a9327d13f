namespace VInvoiceOrCreditNoteTransaction
{
	/// <summary>
	/// The receivable (customer) variant of the form; the plain form is the payable one.
	/// </summary>
	public class TVInvoiceOrCreditNoteTransactionReceivableForm : TVInvoiceOrCreditNoteTransactionForm, ITVInvoiceOrCreditNoteTransactionForm
	{
		public void InitializeInternal()
		{
		}

		public bool IsInvoiceReceivable()
		{
			return true;
		}
	}
}
