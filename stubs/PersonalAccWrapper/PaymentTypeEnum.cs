using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace PersonalAccWrapper {
	public enum PaymentTypeEnum {
		NOTSET = 0,
		PERCentCASH = 1,
		PERCentPAYPAL = 2,
		PERCentDIFFERENCE = 3,
		PAYMENT_TYPE_NOT_SPECIFIED = 4,
		PAYMENT_TYPE_CASH = 5,
		PAYMENT_TYPE_INTERNETSERVICE = 6,
		PAYMENT_TYPE_BANK = 7,
		None = 8,
		Cash = 9,
		Cheque = 10,
		NONE = 11,
		DIRECTDEBIT = 12,
		ESR = 13,
	}
}
