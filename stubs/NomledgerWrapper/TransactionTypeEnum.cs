using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace NomledgerWrapper {
	public enum TransactionTypeEnum {
		TRANSTYPE_AREDINVNO = 0,
		TRANSTYPE_APREDINVNO = 1,
	}
}
