using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace BaseWrapper {
	public partial class VDate : System.IDisposable {
		public static BaseWrapper.VDate EMPTYDATE { get; set; }
		public VDate() { }
		public VDate(BaseWrapper.VDate a0) { }
		public VDate(int a0, int a1, int a2) { }
		public bool IsEmpty() { return default; }
		public int GetYear() { return default; }
		public int GetDay() { return default; }
		public int GetMonth() { return default; }
		public BaseWrapper.VDate AddMonth(int a0) { return default; }
		public void op_Assign(BaseWrapper.VDate a0) { }
		public static BaseWrapper.VDate MINDATE { get; set; }
		public static BaseWrapper.VDate MAXDATE { get; set; }
		public void Assign(BaseWrapper.VDate a0) { }
		public System.DateTime ToDateTime() { return default; }
		public BaseWrapper.VDate AddDay(int days) { return default; }
		public BaseWrapper.VDate GetLastDayOfMonth() { return default; }
		public void Dispose() { }
	}
}
