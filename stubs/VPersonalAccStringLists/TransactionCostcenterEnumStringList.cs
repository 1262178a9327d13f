// Replacement of the VPersonalAccStringLists library for this module: whether a searched transaction has cost-centre lines (index 0: any).
namespace VPersonalAccStringLists {
	/// <summary>The search (InvoiceOrCreditNoteTransactionFilter) reads it by name.</summary>
	public enum TransactionCostcenterEnum { ALL, WITH_COSTCENTER, WITHOUT_COSTCENTER }

	public partial class TransactionCostcenterEnumStringList : EnumStringList<TransactionCostcenterEnum> {
		public TransactionCostcenterEnumStringList() : base(new[] { "All", "With cost centre", "Without cost centre" },
			new[] { TransactionCostcenterEnum.ALL, TransactionCostcenterEnum.WITH_COSTCENTER, TransactionCostcenterEnum.WITHOUT_COSTCENTER }) { }
	}
}
