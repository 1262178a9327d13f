// Replacement of the VPersonalAccStringLists library for this module: a string list of fixed enum values.
namespace VPersonalAccStringLists {
	/// <summary>Fixed texts, each standing for a value of T (kept as the entry's object).</summary>
	public class EnumStringList<T> : VarCom10.TVStringList {
		protected EnumStringList(string[] texts, T[] values) {
			for (int i = 0; i < texts.Length; i++) Add(texts[i], values[i]);
		}

		/// <summary>The value at index; an index outside the list (no selection) gives the default.</summary>
		public T GetEnum(int index) { return index >= 0 && index < Strings.Count ? (T)mObjects[index] : default(T); }

		/// <summary>The index of the first entry with value, -1 if there is none.</summary>
		public int GetIndex(T value) { return mObjects.IndexOf(value); }

		public string GetString(T value) { int i = GetIndex(value); return i >= 0 ? Strings[i] : ""; }
	}
}
