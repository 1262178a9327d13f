// Replacement of the BaseWrapper library for this module: the result of a VAT number check, under both spellings
// the module uses (Valid = YES, NotVerifiable = CHECK_ERROR, Invalid = NO); the default, no check, is NO.
namespace BaseWrapper {
	public enum VATCheckResultEnum {
		Invalid = 0,
		NO = 0,
		Valid = 1,
		YES = 1,
		NotVerifiable = 2,
		CHECK_ERROR = 2,
	}
}
