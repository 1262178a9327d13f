using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace VPersonalAccStringLists {
	public partial class KsefNumberTypeStringList : VarCom10.TVStringList {
		public PersonalAccWrapper.KsefNumberTypeEnum GetEnum(int index) { return default; }
	}
}
