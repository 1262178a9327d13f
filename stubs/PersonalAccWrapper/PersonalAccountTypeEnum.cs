// Replacement of the PersonalAccWrapper library for this module: the two kinds of personal account; each spelling the module uses has the same value.
namespace PersonalAccWrapper {
	public enum PersonalAccountTypeEnum {
		CUSTOMER = 0, Debtor = 0, PA_ACCOUNT_TYPE_CUSTOMER = 0, PersonalAccountType_Cus = 0,
		SUPPLIER = 1, Creditor = 1, PA_ACCOUNT_TYPE_SUPPLIER = 1, PersonalAccountType_Sup = 1,
	}
}
