// Replacement of the PersonalAccWrapper library for this module (H4's piece): the transaction is the business object of the
// VNLAccountOpenItem base states; every member of the interface is one of the transaction's own.
namespace PersonalAccWrapper {
	public partial class InvoiceOrCreditNoteTransaction : VNLAccountOpenItem.ITransactionBo<InvoiceOrCreditNoteTransaction> {
	}
}
