using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace VarCom10 {
	public partial class VListState<TBo, TSumTotals> : VarCom10.VState {
		public VListState() { }
		public VListState(VarCom10.VDocumentController controller) : base(controller) { }
		public TBo GetSelected() { return default; }
	}
}
