// Replacement of the BaseWrapper library for this module: an optional bool (unset reads as false).
using System;

namespace BaseWrapper {
	public partial class OptBool : IDisposable {
		private bool? mValue;

		public static implicit operator bool(OptBool b) { return b != null && b.op_Implicit(); }
		public bool op_Implicit() { return mValue ?? false; }
		public bool IsSet() { return mValue.HasValue; }
		public void op_Assign(bool value) { mValue = value; }
		public void Dispose() { }
	}
}
