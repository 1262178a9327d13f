// Replacement of the FrameworkWrapper library for this module: per-user settings in the store
// (data/settings.tsv: Id, User, Module, Section, Key, Value); saving changes the store only.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using BaseWrapper;

namespace FrameworkWrapper {
	public partial class Setting : IDisposable {
		/// <summary>The module of the user-wide settings read by GetUserSetting (Company, PrintFolder).</summary>
		public const string UserModule = "USER";

		private string mSection = "", mKey = "", mValue = "";

		public void SetSection(string section) { mSection = section ?? ""; }
		public void SetKey(string key) { mKey = key ?? ""; }
		public void SetValue(VString value) { mValue = value == null ? "" : value.ToString(); }
		/// <summary>The value as a number (0 when it is none).</summary>
		public VFixed GetValue() {
			decimal d;
			return new VFixed(decimal.TryParse(mValue, NumberStyles.Number, CultureInfo.InvariantCulture, out d) ? d : 0m);
		}
		public void Dispose() { }

		/// <summary>The settings of a user (id as text) and module.</summary>
		public static List<Setting> GetSettings(string user, string module) {
			return Stubs.Store.Where("settings", r => r.Get("User") == user && r.Get("Module") == module)
				.Select(r => new Setting { mSection = r.Get("Section"), mKey = r.Get("Key"), mValue = r.Get("Value") }).ToList();
		}

		/// <summary>Stores the settings of a user and module, each replacing the stored one of the same section and key.</summary>
		public static void Save(List<Setting> settings, string user, string module) {
			foreach (Setting s in settings) {
				Stubs.Record row = Stubs.Store.Where("settings", r => r.Get("User") == user && r.Get("Module") == module && r.Get("Section") == s.mSection && r.Get("Key") == s.mKey).FirstOrDefault()
					?? new Stubs.Record { ["User"] = user, ["Module"] = module, ["Section"] = s.mSection, ["Key"] = s.mKey };
				row = new Stubs.Record(row);
				row["Value"] = s.mValue;
				Stubs.Store.Save("settings", row);
			}
		}

		/// <summary>A user-wide setting of the current user (module USER), "" when there is none.</summary>
		public static string GetUserSetting(string key) {
			Setting s = GetSettings(Priravio.Instance().GetUserID().ToString(), UserModule).FirstOrDefault(x => x.mKey == key);
			return s == null ? "" : s.mValue;
		}
	}
}
