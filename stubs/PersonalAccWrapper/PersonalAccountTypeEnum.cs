using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace PersonalAccWrapper {
	public enum PersonalAccountTypeEnum {
		CUSTOMER = 0,
		SUPPLIER = 1,
		Debtor = 2,
		Creditor = 3,
		PA_ACCOUNT_TYPE_CUSTOMER = 4,
		PA_ACCOUNT_TYPE_SUPPLIER = 5,
		PersonalAccountType_Cus = 6,
		PersonalAccountType_Sup = 7,
	}
}
