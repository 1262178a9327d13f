// Replacement of the VarCom10 library for this module: the string list behind combo boxes (texts, each with its object).
using System;
using System.Collections.Generic;

namespace VarCom10 {
	/// <summary>Texts shown in a combo box, each with an optional object; subclasses fill it in Fill() and add typed lookups.</summary>
	public partial class TVStringList : IDisposable {
		private readonly List<string> mStrings = new List<string>();
		protected List<object> mObjects = new List<object>();
		public List<string> Strings { get { EnsureFilled(); return mStrings; } }
		private bool mFilled;

		public int Count { get { EnsureFilled(); return Strings.Count; } }

		public void Add(string text) { Add(text, null); }
		public void Add(string text, object obj) { mFilled = true; mStrings.Add(text ?? ""); mObjects.Add(obj); }
		public void Insert(int index, string text) { EnsureFilled(); mStrings.Insert(index, text ?? ""); mObjects.Insert(index, null); }
		public void Clear() { mStrings.Clear(); mObjects.Clear(); }
		public int IndexOf(string text) { EnsureFilled(); return Strings.IndexOf(text); }

		/// <summary>Refills the list from Fill(), so it shows the data as it is now (a list without Fill() keeps its entries).</summary>
		public virtual void Reload() {
			if (GetType().GetMethod("Fill", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).DeclaringType == typeof(TVStringList)) return;
			Clear(); mFilled = true; Fill();
		}
		/// <summary>Adds the entries; called on the first use and by Reload.</summary>
		protected virtual void Fill() { }
		protected void EnsureFilled() { if (!mFilled) { mFilled = true; Fill(); } }

		public string GetString(ref int index) { EnsureFilled(); CheckIndex(index); return Strings[index]; }
		public int GetIndex(string text) { int i = IndexOf(text); if (i < 0) throw new BaseWrapper.InternalException("'" + text + "' is not in the list"); return i; }
		/// <summary>The object at index; an index outside the list throws InternalException.</summary>
		public object GetObjectAt(int index) { EnsureFilled(); CheckIndex(index); return mObjects[index]; }
		/// <summary>The object whose text is text; an unknown text throws InternalException.</summary>
		public object GetObjectOf(string text) { return GetObjectAt(GetIndex(text)); }
		/// <summary>Index of the first object that matches; none throws InternalException.</summary>
		public int FindIndex(Func<object, bool> match) {
			EnsureFilled();
			for (int i = 0; i < mObjects.Count; i++)
				if (mObjects[i] != null && match(mObjects[i])) return i;
			throw new BaseWrapper.InternalException("no matching entry in the list");
		}

		private void CheckIndex(int index) {
			if (index < 0 || index >= Strings.Count) throw new BaseWrapper.InternalException("list index " + index + " out of range");
		}

		public virtual void Dispose() { }
	}
}
