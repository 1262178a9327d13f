using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace VPersonalAccStringLists {
	public partial class StatusStringList : VarCom10.TVStringList {
		public object GetEnum(int a0) { return default; }
	}
}
