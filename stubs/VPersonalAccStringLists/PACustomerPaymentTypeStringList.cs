// Replacement of the VPersonalAccStringLists library for this module: the payment types a customer can use.
using PersonalAccWrapper;

namespace VPersonalAccStringLists {
	public partial class PACustomerPaymentTypeStringList : EnumStringList<PaymentTypeEnum> {
		public PACustomerPaymentTypeStringList() : base(
			new[] { "None", "Bank transfer", "Direct debit", "Cash", "PayPal" },
			new[] { PaymentTypeEnum.NONE, PaymentTypeEnum.PAYMENT_TYPE_BANK, PaymentTypeEnum.DIRECTDEBIT, PaymentTypeEnum.PERCentCASH, PaymentTypeEnum.PERCentPAYPAL }) { }
	}
}
