// Replacement of the PersonalAccWrapper library for this module: how a cash discount is taken.
namespace PersonalAccWrapper {
	public enum DiscountTypeEnum {
		DISCOUNT_TOTAL_AMOUNT = 0,
		DISCOUNT_SOME_SPLITS = 1,
		EXCL_VAT = 2,
		INCL_VAT = 3,
	}
}
