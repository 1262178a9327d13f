using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace VPersonalAccStringLists {
	public partial class DiscountTypeStringList : VarCom10.TVStringList {
		public PersonalAccWrapper.DiscountTypeEnum GetEnum(int index) { return default; }
		public int GetIndex(PersonalAccWrapper.DiscountTypeEnum a0) { return default; }
	}
}
