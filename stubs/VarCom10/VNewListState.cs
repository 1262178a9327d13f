using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace VarCom10 {
	public partial class VNewListState<TData, TExtra> : VarCom10.VState {
		public VNewListState() { }
		public VNewListState(VarCom10.VDocumentController controller, VarCom10.VStateGrid grid) : base(controller) { mGrid = grid; }
		public virtual VarCom10.TVTranslator GetTranslator() { return default; }
		public virtual void Initialize() { }
		public virtual void FillData() { }
		public virtual void RetrieveData() { }
		public virtual string GetId() { return default; }
		public virtual List<TData> GetBos() { return default; }
		public virtual void UpdateActions() { }
		public virtual bool IsCreateable() { return default; }
		public virtual bool IsDeleteable() { return default; }
		public virtual void DoCreate() { }
		public virtual void Delete() { }
		public virtual void DeleteImpl() { }
		public virtual bool GridSetSelected(int pos) { return default; }
		public virtual VarCom10.VCellFormatter GridGetCellFormatter(int col, int row) { return default; }
		public virtual bool GridIsCellEditable(int col, int row) { return default; }
		public virtual void GridEditorExit(int col, int row, ref string value, ref bool valid) { }
		public virtual void GridComboBoxDataChanged(int col, int row, int index) { }
		public virtual void GridAutoAddRow(int row) { }
		public void Create() { }
		public void Load() { }
		public bool IsValid() { return default; }
		public bool IsValid(int a0) { return default; }
		public int mPos { get; set; }
		public TData GetSelected() { return default; }
		public bool mChanged { get; set; }
		public void ClearBos() { }
		public VarCom10.VStateGrid mGrid;
		public List<TData> mBos;
	}
}
