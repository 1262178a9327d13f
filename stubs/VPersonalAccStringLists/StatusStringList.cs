// Replacement of the VPersonalAccStringLists library for this module: the states a transaction search can ask for (index 0: any).
namespace VPersonalAccStringLists {
	/// <summary>The state of a transaction; the search (InvoiceOrCreditNoteTransactionFilter) reads it by name.</summary>
	public enum TransactionStatusEnum { ALL, FINISHED, UNFINISHED, JOURNALIZED, NOT_JOURNALIZED, CANCELLED }

	public partial class StatusStringList : EnumStringList<TransactionStatusEnum> {
		public StatusStringList() : base(new[] { "All", "Finished", "Unfinished", "Journalized", "Not journalized", "Cancelled" },
			new[] { TransactionStatusEnum.ALL, TransactionStatusEnum.FINISHED, TransactionStatusEnum.UNFINISHED, TransactionStatusEnum.JOURNALIZED, TransactionStatusEnum.NOT_JOURNALIZED, TransactionStatusEnum.CANCELLED }) { }
	}
}
