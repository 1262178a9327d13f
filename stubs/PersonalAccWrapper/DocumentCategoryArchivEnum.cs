using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace PersonalAccWrapper {
	public enum DocumentCategoryArchivEnum {
		INVOICE = 0,
		PREPAYMENTINVOICE = 1,
		CREDITNOTE = 2,
		PREPAYMENTCREDITNOTE = 3,
	}
}
