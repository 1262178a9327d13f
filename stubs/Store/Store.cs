// Part of the replacement for the business server: the one in-memory store that all replacement
// business objects keep their data in. It is loaded once, at the first use, from the plain
// tab-separated files in the data folder beside the program (stubs/data in the source tree):
// one file a table, named <table>.tsv, its first line the column names, its first column Id.
// Saving, deleting and cancelling change the store; nothing is written back to disk.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Stubs {
	/// <summary>One row of a table: column name to value, case-insensitive; a missing column reads as "".</summary>
	public class Record : Dictionary<string, string> {
		public Record() : base(StringComparer.OrdinalIgnoreCase) { }
		public Record(Record other) : base(other, StringComparer.OrdinalIgnoreCase) { }

		public string Id { get { return Get("Id"); } set { this["Id"] = value; } }

		public string Get(string column) {
			string value;
			return TryGetValue(column, out value) && value != null ? value : "";
		}

		public int GetInt(string column) {
			int value;
			return int.TryParse(Get(column), System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out value) ? value : 0;
		}

		public decimal GetDecimal(string column) {
			decimal value;
			return decimal.TryParse(Get(column), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out value) ? value : 0m;
		}

		public bool GetBool(string column) {
			string value = Get(column);
			return value == "1" || value.Equals("true", StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>A date column in ISO form (yyyy-MM-dd); empty or unreadable is null.</summary>
		public DateTime? GetDate(string column) {
			DateTime value;
			return DateTime.TryParseExact(Get(column), "yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out value) ? value : (DateTime?)null;
		}

		public void Set(string column, object value) {
			if (value == null) this[column] = "";
			else if (value is bool b) this[column] = b ? "1" : "0";
			else if (value is DateTime d) this[column] = d.ToString("yyyy-MM-dd");
			else if (value is decimal m) this[column] = m.ToString(System.Globalization.CultureInfo.InvariantCulture);
			else this[column] = Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
		}
	}

	public static class Store {
		private static readonly Dictionary<string, List<Record>> sTables = new Dictionary<string, List<Record>>(StringComparer.OrdinalIgnoreCase);
		private static readonly Dictionary<string, int> sNextIds = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
		private static string sFolder;

		/// <summary>The folder the tables are read from; set it before the first use to read another one.</summary>
		public static string Folder {
			get {
				if (sFolder == null) {
					string baseDir = AppDomain.CurrentDomain.BaseDirectory;
					sFolder = Path.Combine(baseDir, "data");
					if (!Directory.Exists(sFolder))
						sFolder = Path.Combine(Path.GetDirectoryName(typeof(Store).Assembly.Location), "data");
				}
				return sFolder;
			}
			set { sFolder = value; Reset(); }
		}

		/// <summary>Forgets every change: the next use reads the files again.</summary>
		public static void Reset() {
			sTables.Clear();
			sNextIds.Clear();
		}

		/// <summary>The rows of a table, loaded from its file at the first use; a table without a file starts empty.</summary>
		public static List<Record> Table(string name) {
			List<Record> rows;
			if (!sTables.TryGetValue(name, out rows)) {
				rows = Load(name);
				sTables[name] = rows;
			}
			return rows;
		}

		public static IEnumerable<Record> Where(string table, Func<Record, bool> predicate) {
			return Table(table).Where(predicate);
		}

		public static Record Get(string table, string id) {
			if (string.IsNullOrEmpty(id)) return null;
			return Table(table).FirstOrDefault(r => r.Id == id);
		}

		/// <summary>Stores a copy of row: a row without id gets a new one, a known id replaces the stored row.</summary>
		public static Record Save(string table, Record row) {
			List<Record> rows = Table(table);
			if (string.IsNullOrEmpty(row.Id)) row.Id = NewId(table);
			Record copy = new Record(row);
			int index = rows.FindIndex(r => r.Id == row.Id);
			if (index >= 0) rows[index] = copy;
			else rows.Add(copy);
			return copy;
		}

		public static bool Delete(string table, string id) {
			return Table(table).RemoveAll(r => r.Id == id) > 0;
		}

		/// <summary>A new id of the table: its prefix (the table's first letters) and a number above every stored one.</summary>
		public static string NewId(string table) {
			int next;
			if (!sNextIds.TryGetValue(table, out next)) {
				next = 0;
				foreach (Record r in Table(table)) {
					string digits = new string(r.Id.Reverse().TakeWhile(char.IsDigit).Reverse().ToArray());
					int n;
					if (int.TryParse(digits, out n) && n > next) next = n;
				}
			}
			next++;
			sNextIds[table] = next;
			return table.ToUpperInvariant().Substring(0, Math.Min(3, table.Length)) + next;
		}

		private static List<Record> Load(string name) {
			List<Record> rows = new List<Record>();
			string path = Path.Combine(Folder, name + ".tsv");
			if (!File.Exists(path)) return rows;
			string[] lines = File.ReadAllLines(path);
			if (lines.Length == 0) return rows;
			string[] columns = lines[0].Split('\t');
			for (int i = 1; i < lines.Length; i++) {
				if (lines[i].Trim().Length == 0 || lines[i].StartsWith("#")) continue;
				string[] values = lines[i].Split('\t');
				Record row = new Record();
				for (int c = 0; c < columns.Length; c++)
					row[columns[c]] = c < values.Length ? values[c].Replace("\\n", "\n") : "";
				rows.Add(row);
			}
			return rows;
		}
	}
}
