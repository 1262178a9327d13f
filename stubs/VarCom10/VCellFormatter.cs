// Replacement of the VarCom10 library for this module: how a grid cell shows and reads its value.
using System;
using System.Globalization;

namespace VarCom10 {
	/// <summary>Shows a cell value as text and reads an edited text back; the base shows each value by its type.</summary>
	public partial class VCellFormatter {
		public const string DateFormat = "dd.MM.yyyy";
		private static readonly string[] sDateFormats = { "dd.MM.yyyy", "d.M.yyyy", "d.M.yy", "yyyy-MM-dd", "ddMMyyyy", "ddMMyy", "d/M/yyyy", "d.M.", "d.M" };

		/// <summary>Text of a value: dates dd.MM.yyyy (empty date ""), decimals with 2 places, booleans "X" / "".</summary>
		public virtual string Format(object value) {
			switch (value) {
				case null: return "";
				case bool b: return b ? "X" : "";
				case DateTime d: return FormatDate(d);
				case decimal m: return m.ToString("0.00", CultureInfo.InvariantCulture);
				default: return Convert.ToString(value, CultureInfo.InvariantCulture);
			}
		}

		/// <summary>The value of an edited text, typed like old (the cell's previous value); false = not readable.</summary>
		public virtual bool TryParse(string text, object old, out object value) {
			text = (text ?? "").Trim();
			value = text;
			if (old is decimal || old is int) {
				decimal m;
				if (text.Length == 0) { value = old is int ? (object)0 : 0m; return true; }
				if (!TryParseDecimal(text, out m)) return false;
				value = old is int ? (object)(int)m : m;
			} else if (old is DateTime) {
				DateTime? d = ParseDate(text);
				if (d == null && text.Length > 0) return false;
				value = d ?? DateTime.MinValue;
			} else if (old is bool) {
				value = text == "X" || text == "1" || text.Equals("true", StringComparison.OrdinalIgnoreCase);
			}
			return true;
		}

		public static string FormatDate(DateTime d) { return d == DateTime.MinValue ? "" : d.ToString(DateFormat, CultureInfo.InvariantCulture); }

		/// <summary>A date typed as dd.MM.yyyy, d.M.yy, yyyy-MM-dd, ddMMyyyy or d.M (this year); null when empty or unreadable.</summary>
		public static DateTime? ParseDate(string text) {
			DateTime d;
			text = (text ?? "").Trim();
			if (text.Length > 0 && DateTime.TryParseExact(text, sDateFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out d)) return d.Date;
			return null;
		}

		/// <summary>A number with '.' or ',' as decimal point and ' or , as thousands separators.</summary>
		public static bool TryParseDecimal(string text, out decimal value) {
			text = (text ?? "").Trim().Replace("'", "").Replace(" ", "");
			if (text.Contains(",") && !text.Contains(".") && text.IndexOf(',') == text.LastIndexOf(',') && text.Length - text.IndexOf(',') != 4) text = text.Replace(',', '.');
			return decimal.TryParse(text.Replace(",", ""), NumberStyles.Number, CultureInfo.InvariantCulture, out value);
		}

		public static decimal ParseDecimal(string text) { decimal m; return TryParseDecimal(text, out m) ? m : 0m; }
	}
}
