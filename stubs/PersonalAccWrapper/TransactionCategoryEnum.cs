// Replacement of the PersonalAccWrapper library for this module: the document category a number series is kept for.
namespace PersonalAccWrapper {
	public enum TransactionCategoryEnum {
		AR_INVOICE = 0, InvoiceReceivable = 0,
		AR_CREDITNOTE = 1, CreditNoteReceivable = 1,
		AP_INVOICE = 2, InvoicePayable = 2,
		AP_CREDITNOTE = 3, CreditNotePayable = 3,
	}
}
