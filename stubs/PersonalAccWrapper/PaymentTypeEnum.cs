// Replacement of the PersonalAccWrapper library for this module: payment types; each spelling the module uses has the same value.
namespace PersonalAccWrapper {
	public enum PaymentTypeEnum {
		NONE = 0, None = 0, NOTSET = 0, PAYMENT_TYPE_NOT_SPECIFIED = 0,
		BANK = 1, PAYMENT_TYPE_BANK = 1,
		DIRECTDEBIT = 2,
		ESR = 3,
		Cheque = 4,
		Cash = 5, CASH = 5, PAYMENT_TYPE_CASH = 5, PERCentCASH = 5,
		PAYPAL = 6, PERCentPAYPAL = 6, PAYMENT_TYPE_INTERNETSERVICE = 6,
		DIFFERENCE = 7, PERCentDIFFERENCE = 7,
	}
}
