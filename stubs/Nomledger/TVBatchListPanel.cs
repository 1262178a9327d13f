using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace Nomledger {
	public partial class TVBatchListPanel : VarCom10.ImageListUserControl {
		public void SetState(Nomledger.BatchListState state) { }
	}
}
