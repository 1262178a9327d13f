// Replacement of the VPersonalAccStringLists library for this module: the transaction types of an entry (index 0 invoice, 1 credit note, 2/3 their final down-payment variants).
namespace VPersonalAccStringLists {
	public partial class InvoiceTransactionTypeStringList : VarCom10.TVStringList {
		public InvoiceTransactionTypeStringList() {
			Strings.AddRange(new[] { "Invoice", "Credit note", "Final invoice", "Final credit note" });
		}
	}
}
