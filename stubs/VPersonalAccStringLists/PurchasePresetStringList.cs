using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace VPersonalAccStringLists {
	public partial class PurchasePresetStringList : VarCom10.TVStringList {
		public int Count { get; set; }
		public PurchasePresetStringList(FrameworkWrapper.CompanyShort a0, bool a1) { }
	}
}
