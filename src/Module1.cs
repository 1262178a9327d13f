namespace VInvoiceOrCreditNoteTransaction
{
	/// <summary>
	/// Counts the down-payment tab sheets made, so that each gets a name of its own.
	/// </summary>
	internal static class Module1
	{
		public static int cb = 0;
	}
}
