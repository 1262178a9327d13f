// Replacement of the VPersonalAccStringLists library for this module: the payment types a supplier can be paid with.
using PersonalAccWrapper;

namespace VPersonalAccStringLists {
	public partial class PASupplierPaymentTypeStringList : EnumStringList<PaymentTypeEnum> {
		public PASupplierPaymentTypeStringList() : base(
			new[] { "None", "Bank transfer", "ESR payment slip", "Direct debit", "Cheque", "Cash", "PayPal", "Difference" },
			new[] { PaymentTypeEnum.NONE, PaymentTypeEnum.PAYMENT_TYPE_BANK, PaymentTypeEnum.ESR, PaymentTypeEnum.DIRECTDEBIT, PaymentTypeEnum.Cheque, PaymentTypeEnum.PERCentCASH, PaymentTypeEnum.PERCentPAYPAL, PaymentTypeEnum.PERCentDIFFERENCE }) { }
	}
}
