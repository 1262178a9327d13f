// Replacement of the FrameworkStringLists library for this module: the languages (data/languages.tsv) by name.
using FrameworkWrapper;

namespace FrameworkStringLists {
	public partial class LanguageStringList : VarCom10.TVStringList {
		protected override void Fill() {
			foreach (Language language in Language.GetLanguages()) Add(language.Name, language);
		}

		/// <summary>The language at index; no selection (index &lt; 0) is no language (null).</summary>
		public Language GetObject(ref int index) { return index < 0 ? null : (Language)GetObjectAt(index); }
		public int GetIndex(Language language) { return FindIndex(o => o.Equals(language)); }
	}
}
