// Replacement of the FrameworkWrapper library for this module: a language (data/languages.tsv).
using System.Collections.Generic;
using System.Linq;

namespace FrameworkWrapper {
	public partial class Language {
		public string Code { get; set; }
		public string Name { get; set; }

		public Language(string code) {
			Code = code ?? "";
			Name = Stubs.Store.Get("languages", Code)?.Get("Name") ?? Code;
		}

		public static List<Language> GetLanguages() {
			return Stubs.Store.Table("languages").Select(r => new Language(r.Id)).ToList();
		}

		public override bool Equals(object obj) { return obj is Language l && l.Code == Code; }
		public override int GetHashCode() { return Code.GetHashCode(); }
		public override string ToString() { return Name; }
	}
}
