using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace NomledgerWrapper {
	public enum PostDescriptionAreaEnum {
		PostDescriptionAreaEnum_Invoice = 0,
		PostDescriptionAreaEnum_Payment = 1,
	}
}
