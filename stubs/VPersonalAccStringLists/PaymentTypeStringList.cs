// Replacement of the VPersonalAccStringLists library for this module: every payment type (the supplier list holds them all), as the instalment grid shows it.
using PersonalAccWrapper;

namespace VPersonalAccStringLists {
	public partial class PaymentTypeStringList : PASupplierPaymentTypeStringList {
		/// <summary>The payment type shown as text; an unknown text is no payment type.</summary>
		public PaymentTypeEnum GetEnum(string text) {
			return GetEnum(Strings.IndexOf((text ?? "").Trim()));
		}
	}
}
