using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace NomledgerWrapper {
	public enum JPKDocTypeEnum {
		DOCTYPE_VAT_RR = 0,
		DOCTYPE_MK = 1,
	}
}
