using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace BaseWrapper {
	public partial class VFixed : System.IDisposable {
		public static BaseWrapper.VFixed operator +(BaseWrapper.VFixed a, BaseWrapper.VFixed b) { return default; }
		public static BaseWrapper.VFixed operator -(BaseWrapper.VFixed a, BaseWrapper.VFixed b) { return default; }
		public static BaseWrapper.VFixed operator *(BaseWrapper.VFixed a, BaseWrapper.VFixed b) { return default; }
		public static BaseWrapper.VFixed operator /(BaseWrapper.VFixed a, BaseWrapper.VFixed b) { return default; }
		public static BaseWrapper.VFixed operator *(BaseWrapper.VFixed a, int b) { return default; }
		public static BaseWrapper.VFixed operator /(BaseWrapper.VFixed a, int b) { return default; }
		public static BaseWrapper.VFixed operator -(BaseWrapper.VFixed a) { return default; }
		public static bool operator <(BaseWrapper.VFixed a, BaseWrapper.VFixed b) { return default; }
		public static bool operator >(BaseWrapper.VFixed a, BaseWrapper.VFixed b) { return default; }
		public static bool operator <(BaseWrapper.VFixed a, int b) { return default; }
		public static bool operator >(BaseWrapper.VFixed a, int b) { return default; }
		public static bool operator !=(BaseWrapper.VFixed a, int b) { return default; }
		public static bool operator ==(BaseWrapper.VFixed a, int b) { return default; }
		public static decimal operator /(decimal a, BaseWrapper.VFixed b) { return default; }
		public VFixed(BaseWrapper.VFixed a0) { }
		public VFixed(decimal a0) { }
		public VFixed(int a0) { }
		public VFixed() { }
		public decimal ToDecimal() { return default; }
		public void op_Assign(BaseWrapper.VFixed a0) { }
		public BaseWrapper.VFixed op_Subscript(int a0) { return default; }
		public int whole() { return default; }
		public void Dispose() { }
	}
}
