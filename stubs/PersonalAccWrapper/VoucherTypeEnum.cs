// Replacement of the PersonalAccWrapper library for this module: the voucher types a transaction search can ask for (ALL = any).
namespace PersonalAccWrapper {
	public enum VoucherTypeEnum {
		ALL = 0,
		INVOICE = 1,
		CREDITNOTE = 2,
		FINAL_INVOICE = 3,
		FINAL_CREDITNOTE = 4,
	}
}
