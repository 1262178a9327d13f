using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace NomledgerWrapper {
	public enum BaseDateInvRateEnum {
		BaseDateInvRateTransactionDate = 0,
		Document = 1,
		Tax = 2,
	}
}
