using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace PersonalAccWrapper {
	public enum DiscountTypeEnum {
		DISCOUNT_TOTAL_AMOUNT = 0,
		DISCOUNT_SOME_SPLITS = 1,
		EXCL_VAT = 2,
		INCL_VAT = 3,
	}
}
