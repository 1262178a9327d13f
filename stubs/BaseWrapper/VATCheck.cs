using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace BaseWrapper {
	public partial class VATCheck {
		public BaseWrapper.VATCheckResultEnum VATCheckResult { get; set; }
		public System.DateTime CheckDate { get; set; }
		public VATCheck() { }
		public VATCheck(BaseWrapper.VATCheck a0) { }
		public string CheckReturnInfo { get; set; }
	}
}
