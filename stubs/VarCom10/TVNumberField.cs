using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace VarCom10 {
	public partial class TVNumberField : System.Windows.Forms.TextBox {
		public int DecimalPlaces { get; set; }
		public bool EmptyValueAllowed { get; set; }
		public bool IntegerOnly { get; set; }
		public int MinDigits { get; set; }
		public bool Required { get; set; }
		public System.Drawing.Color RequiredColor { get; set; }
		public bool ShowThousandSeparator { get; set; }
		public bool ShowZero { get; set; }
		public void SetInt(int a0) { }
		public void SetFixed(BaseWrapper.VFixed a0) { }
		public void SetFixed(decimal a0) { }
		public bool IsChanged() { return default; }
		public int GetInt() { return default; }
		public BaseWrapper.VFixed GetFixed() { return default; }
	}
}
