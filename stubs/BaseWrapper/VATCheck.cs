// Replacement of the BaseWrapper library for this module: the result of a VAT number check (the check itself needs a licence); CheckDate MinValue = not checked.
using System;

namespace BaseWrapper {
	public partial class VATCheck {
		public VATCheckResultEnum VATCheckResult { get; set; }
		public DateTime CheckDate { get; set; }
		public string CheckReturnInfo { get; set; } = "";

		public VATCheck() { }
		public VATCheck(VATCheck other) {
			VATCheckResult = other.VATCheckResult;
			CheckDate = other.CheckDate;
			CheckReturnInfo = other.CheckReturnInfo;
		}
	}
}
