// Replacement of the BaseWrapper library for this module: an optional value.
namespace BaseWrapper {
	public partial class OptVariable<T> {
		private T mValue;
		private bool mIsSet;

		public void Clear() { mValue = default; mIsSet = false; }
		public bool IsSet() { return mIsSet; }
		public T op_Implicit() { return mValue; }

		/// <summary>Sets the value; result receives this object (the C++ assignment's return value).</summary>
		public void op_Assign(ref OptVariable<T> result, T value) {
			mValue = value;
			mIsSet = true;
			result = this;
		}
	}
}
