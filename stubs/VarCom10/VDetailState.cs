using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace VarCom10 {
	public partial class VDetailState<TBo, TSumTotals> : VarCom10.VState {
		public VDetailState() { }
		public VDetailState(VarCom10.VDocumentController controller) : base(controller) { }
		public TBo mBo;
	}
}
