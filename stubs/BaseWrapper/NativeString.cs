// Replacement of the BaseWrapper library for this module: a native (C++) string as the module reads it.
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace BaseWrapper {
	public partial class NativeString {
		private readonly string mValue;
		private IntPtr mBuffer;

		public NativeString(string value) { mValue = value ?? ""; }
		~NativeString() { if (mBuffer != IntPtr.Zero) Marshal.FreeHGlobal(mBuffer); }

		public static implicit operator NativeString(string s) { return new NativeString(s); }

		public bool empty() { return mValue.Length == 0; }

		/// <summary>The text as a zero-terminated byte buffer in the system encoding (what new string(sbyte*) reads), kept while this object lives.</summary>
		public unsafe sbyte* c_str() {
			if (mBuffer == IntPtr.Zero) {
				byte[] bytes = Encoding.Default.GetBytes(mValue);
				mBuffer = Marshal.AllocHGlobal(bytes.Length + 1);
				Marshal.Copy(bytes, 0, mBuffer, bytes.Length);
				Marshal.WriteByte(mBuffer, bytes.Length, 0);
			}
			return (sbyte*)mBuffer;
		}

		public override string ToString() { return mValue; }
	}
}
