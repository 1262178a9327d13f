// Replacement of the VarCom10 library for this module: converts fixed-point numbers between their shown text and their value.
using System.Globalization;

namespace VarCom10 {
	public partial class FixedHelper {
		/// <summary>The value of a typed number ("1,234.50", "1'234.5", "25 %"); empty or unreadable is 0.</summary>
		public static BaseWrapper.VFixed GetDbFixed(string text) {
			string t = (text ?? "").Replace("'", "").Replace("%", "").Replace(" ", "").Trim();
			decimal value;
			if (!decimal.TryParse(t, NumberStyles.Number, CultureInfo.CurrentCulture, out value) && !decimal.TryParse(t, NumberStyles.Number, CultureInfo.InvariantCulture, out value)) value = 0m;
			return new BaseWrapper.VFixed(value);
		}
		/// <summary>The shown text of a value: grouped, at least two decimals ("1,234.50").</summary>
		public static string GetViewFixed(BaseWrapper.VFixed value) {
			return value == null ? "" : value.ToDecimal().ToString("#,##0.00########", CultureInfo.CurrentCulture);
		}
	}
}
