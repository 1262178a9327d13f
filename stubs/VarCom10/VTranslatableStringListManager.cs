using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace VarCom10 {
	public partial class VTranslatableStringListManager {
		public FrameworkWrapper.TTntStringList GetTransactionStringList() { return default; }
		public static VarCom10.VTranslatableStringListManager GetManager() { return default; }
	}
}
