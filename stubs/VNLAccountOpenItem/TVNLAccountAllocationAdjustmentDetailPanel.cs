using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace VNLAccountOpenItem {
	public partial class TVNLAccountAllocationAdjustmentDetailPanel : VarCom10.ImageListUserControl {
	}
}
