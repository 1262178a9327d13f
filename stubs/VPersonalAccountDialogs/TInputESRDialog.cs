using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace VPersonalAccountDialogs {
	public partial class TInputESRDialog : VarCom10.TVForm {
		public void GetOcrBString(ref BaseWrapper.VString a0) { }
		public void SetOcrBString(string a0) { }
		public void GetOcrBData(ref PersonalAccWrapper.OcrBData a0) { }
	}
}
