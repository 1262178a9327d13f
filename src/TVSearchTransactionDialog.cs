namespace VInvoiceOrCreditNoteTransaction
{
	public partial class TVSearchTransactionDialog
	{
		/// <summary>
		/// The search list state of the dialog. The constructor makes it through FormCreate, and
		/// the Set* methods hand their values on to it.
		/// </summary>
		private InvoiceOrCreditNoteTransactionSearchListState mTransactionSearchListState;
	}
}
