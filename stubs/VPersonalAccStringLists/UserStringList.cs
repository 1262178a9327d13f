using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace VPersonalAccStringLists {
	public partial class UserStringList : VarCom10.TVStringList {
		public object GetObject(ref int a0) { return default; }
	}
}
