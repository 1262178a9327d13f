namespace VInvoiceOrCreditNoteTransaction
{
	public partial class TVSearchTransactionDialog
	{
		/// <summary>
		/// The search list state of the dialog. FormCreate makes it when the dialog is shown, and
		/// the Set* methods hand their values on to it.
		/// </summary>
		private InvoiceOrCreditNoteTransactionSearchListState mTransactionSearchListState;
	}
}
