// Replacement of the VarCom10 library for this module: a state of a document's state machine (one page of the form).
using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;

namespace VarCom10 {
	public partial class VState : System.IDisposable {
		public VarCom10.VDocumentController mDocumentController;
		public VarCom10.VNavigator mNavigator;
		public VarCom10.VPrintHelper mPrintHelper;
		private readonly Dictionary<int, VState> mStates = new Dictionary<int, VState>();
		private int mPageIndex = -1;

		public VState() { }
		public VState(VarCom10.VDocumentController controller) { mDocumentController = controller; }

		public void AddState(int stateId, VarCom10.VState state) { mStates[stateId] = state; }
		public void RemoveState(int stateId) { mStates.Remove(stateId); }
		public VarCom10.VState GetState(int stateId) { VState s; return mStates.TryGetValue(stateId, out s) ? s : null; }
		/// <summary>Goes to the linked state; nothing happens without a link.</summary>
		public virtual void NextState(int stateId) {
			VState next = GetState(stateId);
			if (next != null) mDocumentController.SetState(next);
		}
		public virtual bool IsStateEnabled(int stateId) { return GetState(stateId) != null; }

		/// <summary>The state whose selection this one shows or moves (e.g. the list behind a detail).</summary>
		public virtual void SetNavigator(VarCom10.VState navigator) { mNavigator = navigator == null ? null : new VNavigator(navigator); }
		public VState GetNavigatorState() { return mNavigator?.GetState(); }

		public void SetPageIndex(int index) { mPageIndex = index; }
		public int GetPageIndex() { return mPageIndex; }
		public bool IsCurrentState() { return mDocumentController != null && mDocumentController.GetCurrentState() == this; }
		public void SetPrintHelper(VarCom10.VPrintHelper helper) { mPrintHelper = helper; }
		public virtual VarCom10.VPrintHelper GetPrintHelper() { return mPrintHelper; }

		public virtual string GetId() { return GetType().Name; }
		/// <summary>Called by the controller when the state becomes current, after its page is shown.</summary>
		public virtual void Initialize() { FillData(); }
		public virtual void FillData() { }
		public virtual void RetrieveData() { }
		public virtual void CheckValues() { }
		public virtual void UpdateActions() { }
		public virtual bool CanExit() { return true; }
		public virtual void PerformOnExit() { }
		public virtual bool OnClose() { return true; }

		public virtual bool IsSaveable() { return false; }
		public virtual bool IsCreateable() { return false; }
		public virtual bool IsDeleteable() { return false; }
		public virtual bool IsReloadable() { return false; }
		public virtual bool IsPrintable() { return false; }
		public virtual bool IsCompanySelectable() { return true; }
		public virtual bool CanCompanySelectionChange(int index) { return true; }
		public virtual void CompanySelectionChanged(int index) { }

		public virtual void Save() { }
		public virtual void Create() { }
		public virtual void Delete() { }
		public virtual void Reload() { }

		public virtual bool IsFirstItem() { return true; }
		public virtual bool IsLastItem() { return true; }
		public virtual void FirstItem() { }
		public virtual void PreviousItem() { }
		public virtual void NextItem() { }
		public virtual void LastItem() { }
		public virtual object GetSelectedObject() { return null; }
		public virtual object GetSelectedDataObject() { return GetSelectedObject(); }
		/// <summary>The next state saved or deleted bo: a list refreshes, adds or removes its row.</summary>
		public virtual void ItemSaved(object bo) { }
		public virtual void ItemDeleted(object bo) { }

		public void NotifyState(VarCom10.StateEvents e) { NotifyState((int)e); }
		public virtual void NotifyState(int @event) { }
		public virtual void StartLocaleUpdate() { }
		public virtual void EndLocaleUpdate() { }
		public virtual void TranslationStarted() { }
		public virtual VarCom10.TVTranslator GetTranslator() { return null; }
		public virtual void EnableView(bool enable) { }
		public virtual BaseWrapper.VPrintCallback GetPrintCallback() { return null; }

		// Grid hooks: the VStateGrid given this state (SetState) calls them.
		public virtual bool GridSetSelected(int pos) { return true; }
		public virtual VarCom10.VCellFormatter GridGetCellFormatter(int col, int row) { return null; }
		public virtual bool GridIsCellEditable(int col, int row) { return true; }
		public virtual void GridEditorExit(int col, int row, ref string value, ref bool valid) { }
		public virtual void GridComboBoxDataChanged(int col, int row, int index) { }
		public virtual void GridAutoAddRow(int row) { }
		public virtual void GridGetCellColor(int ACol, int ARow, ref System.Drawing.Color color) { }
		/// <summary>A user edit changed a cell (after GridEditorExit, a drop-down pick or a check toggle); list states mark their data changed.</summary>
		public virtual void GridCellChanged(int col, int row) { }
		public virtual void GridGetFormat(int col, int row, ref VFormatType Format, ref int DecimalPlaces) { }
		/// <summary>A double click on a row opens the next state (the detail).</summary>
		public virtual void GridDblClick(int row) { if (IsStateEnabled(StateNavigation.NEXT_STATE)) NextState(StateNavigation.NEXT_STATE); }

		public void Dispose() { Dispose(true); GC.SuppressFinalize(this); }
		protected virtual void Dispose(bool disposing) { }

		public enum VFormatType {
			F_NONE = 0,
			F_DATE = 1,
			F_DECIMAL = 2,
			F_BOOLEAN = 3,
			AllowNegative = 5,
			Standard = 6,
		}
	}
}
