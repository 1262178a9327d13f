using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace PersonalAccWrapper {
	public partial class DueDataResult {
		public DueDataResult(PersonalAccWrapper.DueDataResult other) { }
		public BaseWrapper.VDate GetDueDate() { return default; }
		public int GetDiscountDays1() { return default; }
		public BaseWrapper.VFixed GetDiscountPercent1() { return default; }
		public BaseWrapper.VDate GetDiscountDate1() { return default; }
		public int GetDiscountDays2() { return default; }
		public BaseWrapper.VFixed GetDiscountPercent2() { return default; }
		public BaseWrapper.VDate GetDiscountDate2() { return default; }
		public int GetDiscountDays3() { return default; }
		public BaseWrapper.VFixed GetDiscountPercent3() { return default; }
		public BaseWrapper.VDate GetDiscountDate3() { return default; }
	}
}
