namespace VInvoiceOrCreditNoteTransaction
{
	/// <summary>
	/// Counts the down-payment tab sheets made, so that each gets a name of its own.
	/// </summary>
	internal static class TabSheetCounter
	{
		public static int Count = 0;
	}
}
