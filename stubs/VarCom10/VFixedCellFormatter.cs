// Replacement of the VarCom10 library for this module: a decimal cell (places, zero shown or not, positive values only).
using System;
using System.Globalization;

namespace VarCom10 {
	public partial class VFixedCellFormatter : VCellFormatter {
		private int mDecimalPlaces = 2;
		private bool mPositiveOnly;
		private bool mShowZero;

		public void SetDecimalPlaces(int places) { mDecimalPlaces = Math.Max(0, places); }
		public void SetPositiveValuesOnly(bool positiveOnly) { mPositiveOnly = positiveOnly; }
		public void SetShowZero(bool showZero) { mShowZero = showZero; }

		public override string Format(object value) {
			decimal m;
			if (value is BaseWrapper.VFixed f) value = f.ToDecimal();
			if (value is int i) value = (decimal)i;
			if (value is string s && s.Trim().Length > 0 && TryParseDecimal(s, out m)) value = m;
			if (!(value is decimal)) return base.Format(value);
			m = (decimal)value;
			return m == 0 && !mShowZero ? "" : m.ToString("F" + mDecimalPlaces, CultureInfo.InvariantCulture);
		}

		/// <summary>Reads a number (empty = 0); a negative number is refused when only positive values are allowed.</summary>
		public override bool TryParse(string text, object old, out object value) {
			decimal m = 0;
			value = null;
			if ((text ?? "").Trim().Length > 0 && !TryParseDecimal(text, out m)) return false;
			if (mPositiveOnly && m < 0) return false;
			value = old is int ? (object)(int)m : Math.Round(m, mDecimalPlaces, MidpointRounding.AwayFromZero);
			return true;
		}
	}
}
