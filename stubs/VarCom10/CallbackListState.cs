using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace VarCom10 {
	public partial class CallbackListState<TData, TCallback, TExtra> : VarCom10.VState {
		public CallbackListState() { }
		public CallbackListState(VarCom10.VDocumentController controller, VarCom10.VStateGrid grid) : base(controller) { mGrid = grid; }
		public virtual VarCom10.TVTranslator GetTranslator() { return default; }
		public virtual TCallback GetCallback() { return default; }
		public virtual void FillData() { }
		public virtual void RetrieveData() { }
		public virtual string GetId() { return default; }
		public virtual void UpdateActions() { }
		public virtual VarCom10.VCellFormatter GridGetCellFormatter(int col, int row) { return default; }
		public virtual bool GridIsCellEditable(int col, int row) { return default; }
		public virtual List<TData> GetSelectedBos() { return default; }
		public virtual bool IsReloadable() { return default; }
		public virtual void Finished() { }
		public virtual void EnableSave() { }
		public virtual void PollData(int length) { }
		public bool IsValid() { return default; }
		public bool IsValid(int a0) { return default; }
		public TData GetSelected() { return default; }
		public int mPos { get; set; }
		public bool mChanged { get; set; }
		public bool IsCreateable() { return default; }
		public bool IsDeleteable() { return default; }
		public bool IsStateEnabled(int a0) { return default; }
		public bool IsStopActionEnabled() { return default; }
		public TData GetPos(int a0) { return default; }
		public void StopCallback() { }
		public void Reload() { }
		public void ClearBos() { }
		public VarCom10.VStateGrid mGrid;
		public List<TData> mBos;
		public VarCom10.VListController GetController() { return default; }
	}
}
