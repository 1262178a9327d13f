using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace Nomledger {
	public partial class BatchListState : VarCom10.VState {
		public bool HasOpenBatches() { return default; }
		public virtual void GetBatchFilter(ref NomledgerWrapper.BatchFilter b) { }
		public virtual bool IsValid(int pos) { return default; }
		public virtual bool IsValid() { return default; }
		public virtual NomledgerWrapper.Batch GetSelected() { return default; }
		public virtual void GridCellValidated(object dummy, WinForms.DataGridViewCellEventArgs e) { }
		public virtual string GetGridSettingsID() { return default; }
		protected BatchListState(Nomledger.TVBatchListPanel a0, VarCom10.VDocumentController a1) { }
		public void SetPrintHelper(VarCom10.VPrintHelper a0) { }
		public void SetIsInvoiceReceivable() { }
		public void Create() { }
		public bool mChanged { get; set; }
		public void SetPageIndex(int a0) { }
		public bool IsCurrentState() { return default; }
		public bool OnClose() { return default; }
		public void SetCloseWithoutCloseBatch(bool a0) { }
		public void SetPrintType(NomledgerWrapper.PrintDocumentTypeEnum a0) { }
		public void StopCallback() { }
		public bool IsStopActionEnabled() { return default; }
	}
}
