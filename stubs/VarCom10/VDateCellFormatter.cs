// Replacement of the VarCom10 library for this module: a date cell (dd.MM.yyyy; an empty entry refused when a date is required).
using System;

namespace VarCom10 {
	public partial class VDateCellFormatter : VCellFormatter {
		private bool mInputRequired;

		public void SetInputRequired(bool required) { mInputRequired = required; }

		public override string Format(object value) {
			if (value is BaseWrapper.VDate v) value = v.ToDateTime();
			return base.Format(value);
		}

		public override bool TryParse(string text, object old, out object value) {
			DateTime? d = ParseDate(text);
			value = d ?? DateTime.MinValue;
			if (d != null) return true;
			return (text ?? "").Trim().Length == 0 && !mInputRequired;
		}
	}
}
