// Replacement of the BaseWrapper library for this module: an object id, a string ("" = none).
using System;

namespace BaseWrapper {
	public partial class ObjectID : IDisposable {
		private string mValue;

		public ObjectID() : this("") { }
		public ObjectID(string id) { mValue = id ?? ""; }

		public static implicit operator string(ObjectID o) { return o == null ? null : o.mValue; }
		public static implicit operator ObjectID(string s) { return s == null ? null : new ObjectID(s); }

		public bool IsEmpty() { return mValue.Length == 0; }
		public void Assign(ObjectID other) { mValue = other == null ? "" : other.mValue; }
		public void op_Assign(ObjectID other) { Assign(other); }
		public override string ToString() { return mValue; }
		public override bool Equals(object obj) { return obj is ObjectID o && o.mValue == mValue; }
		public override int GetHashCode() { return mValue.GetHashCode(); }
		public void Dispose() { }
	}
}
