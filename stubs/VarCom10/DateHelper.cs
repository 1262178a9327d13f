// Replacement of the VarCom10 library for this module: reads a date as a user types it.
using System;
using System.Globalization;
using System.Linq;

namespace VarCom10 {
	public partial class DateHelper {
		/// <summary>Reads "13.12.2026", "13.12.26", "13.12.", "13", "131226", "13122026", "2026-12-13" or a date of the
		/// current culture; missing month and year are today's. An empty or unreadable text gives an empty date.</summary>
		public static BaseWrapper.VDate _GuessDate(string text) {
			text = (text ?? "").Trim();
			DateTime today = DateTime.Today;
			DateTime date;
			if (text.Length == 0) return new BaseWrapper.VDate();
			if (DateTime.TryParseExact(text, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out date)) return new BaseWrapper.VDate(date);
			string[] parts = text.Split(new[] { '.', '/', '-', ',', ' ' }, StringSplitOptions.RemoveEmptyEntries);
			if (parts.Length == 1 && parts[0].All(char.IsDigit) && parts[0].Length > 2) {
				string d = parts[0];
				parts = d.Length <= 4 ? new[] { d.Substring(0, 2), d.Substring(2) } : new[] { d.Substring(0, 2), d.Substring(2, 2), d.Substring(4) };
			}
			int[] n = new int[3];
			if (parts.Length >= 1 && parts.Length <= 3 && parts.All(p => p.All(char.IsDigit) && p.Length > 0)) {
				n[0] = int.Parse(parts[0]);
				n[1] = parts.Length > 1 ? int.Parse(parts[1]) : today.Month;
				n[2] = parts.Length > 2 ? int.Parse(parts[2]) : today.Year;
				if (parts.Length > 2 && parts[2].Length <= 2) n[2] += 2000;
				if (n[1] >= 1 && n[1] <= 12 && n[2] >= 1 && n[2] <= 9999 && n[0] >= 1 && n[0] <= DateTime.DaysInMonth(n[2], n[1]))
					return new BaseWrapper.VDate(new DateTime(n[2], n[1], n[0]));
				return new BaseWrapper.VDate();
			}
			return DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out date) ? new BaseWrapper.VDate(date) : new BaseWrapper.VDate();
		}
	}
}
