using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace VPersonalAccStringLists {
	public partial class PATypeStringList : VarCom10.TVStringList {
		public string GetString(PersonalAccWrapper.PersonalAccountTypeEnum type) { return default; }
		public int GetIndex(PersonalAccWrapper.PersonalAccountTypeEnum a0) { return default; }
	}
}
