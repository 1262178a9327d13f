using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace BaseWrapper {
	public enum VATCheckResultEnum {
		Valid = 0,
		NotVerifiable = 1,
		Invalid = 2,
		YES = 3,
		CHECK_ERROR = 4,
		NO = 5,
	}
}
