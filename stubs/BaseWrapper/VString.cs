// Replacement of the BaseWrapper library for this module: the framework's string value.
using System;

namespace BaseWrapper {
	public partial class VString : IDisposable {
		private readonly string mValue;

		public VString(string value) { mValue = value ?? ""; }

		public static implicit operator string(VString s) { return s == null ? null : s.mValue; }
		public string op_Implicit() { return mValue; }
		public bool IsEqual(VString other) { return other != null && other.mValue == mValue; }
		public override string ToString() { return mValue; }
		public void Dispose() { }
	}
}
