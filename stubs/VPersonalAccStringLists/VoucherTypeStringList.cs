using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace VPersonalAccStringLists {
	public partial class VoucherTypeStringList : VarCom10.TVStringList {
		public PersonalAccWrapper.VoucherTypeEnum GetEnum(int a0) { return default; }
	}
}
