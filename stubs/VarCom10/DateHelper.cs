using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace VarCom10 {
	public partial class DateHelper {
		public static BaseWrapper.VDate _GuessDate(string a0) { return default; }
	}
}
