using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace VarCom10 {
	public partial class BaseFunctions {
		public static List<PersonalAccWrapper.OpenItemData> copyVectorOfPointers(List<PersonalAccWrapper.OpenItemData> a0) { return default; }
	}
}
