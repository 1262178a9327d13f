using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace FrameworkWrapper {
	public enum AnalysisCodeCategoryEnum {
		CUSTOMER_ACCOUNT = 0,
		VENDOR_ACCOUNT = 1,
	}
}
