using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace VarCom10 {
	public partial class VFixedCellFormatter : VarCom10.VCellFormatter {
		public void SetDecimalPlaces(int a0) { }
		public void SetPositiveValuesOnly(bool a0) { }
		public void SetShowZero(bool a0) { }
	}
}
