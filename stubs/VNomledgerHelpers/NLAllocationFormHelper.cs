using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace VNomledgerHelpers {
	public partial class NLAllocationFormHelper {
		public void Initialize(VarCom10.VDocumentController a0, VNLAccountOpenItem.TVNLAccountOpenItemAllocationListPanel a1, VNLAccountOpenItem.TVNLAccountOpenItemAllocationDetailPanel a2, VNLAccountOpenItem.TVNLAccountOpenItemDetailPanel a3, VNLAccountOpenItem.TVNLAccountOpenItemDetailPanel a4, VNLAccountOpenItem.TVNLAccountAllocationAdjustmentDetailPanel a5, int a6) { }
		public void AddAllocationListStateTo(VarCom10.VState state) { }
		public bool IsOpenNLAllocationEnabled(VarCom10.VDocumentController a0) { return default; }
		public bool IsLoadOpenItemsEnabled() { return default; }
		public void LoadOpenItems() { }
		public void OpenNLAllocation() { }
	}
}
