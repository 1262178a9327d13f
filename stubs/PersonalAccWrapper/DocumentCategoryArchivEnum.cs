// Replacement of the PersonalAccWrapper library for this module: the kind of an archived e-invoice.
namespace PersonalAccWrapper {
	public enum DocumentCategoryArchivEnum {
		INVOICE = 0,
		PREPAYMENTINVOICE = 1,
		CREDITNOTE = 2,
		PREPAYMENTCREDITNOTE = 3,
	}
}
