using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace VarCom10 {
	public partial class SharedImageList1 : VarCom10.SharedImageLists {
		public SharedImageList1(ComponentModel.IContainer a0) { }
		public VarCom10.SharedImageLists GetSharedImageLists() { return default; }
	}
}
