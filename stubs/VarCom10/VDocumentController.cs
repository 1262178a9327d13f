// Replacement of the VarCom10 library for this module: the controller of a document's state machine; it switches
// the states (and the pages that show them), passes the main window's commands to the current state and keeps
// the company selection, shared string lists and parameters.
using System;
using System.Collections.Generic;
using System.Linq;
using WinForms = System.Windows.Forms;

namespace VarCom10 {
	public partial class VDocumentController : System.IDisposable {
		protected VarCom10.TVDocument mDocument;
		public VarCom10.VState mState;
		private readonly List<VState> mStates = new List<VState>();
		private readonly Dictionary<string, object> mStringLists = new Dictionary<string, object>();
		private int mUpdateCount;
		private bool mInUpdateActions;
		private bool mUpdateAgain;
		private bool mEnterPressed;
		private VarCom10.TVCompanyComboBox mCompanyComboBox;
		private int mCompanyIndex = -1;

		public VDocumentController() { }
		public VDocumentController(VarCom10.TVDocument document) { mDocument = document; }
		public VarCom10.TVDocument GetDocument() { return mDocument; }

		public void AddState(VarCom10.VState state) { if (state != null && !mStates.Contains(state)) mStates.Add(state); }
		public List<VState> GetStates() { return mStates; }
		public VarCom10.VState GetCurrentState() { return mState; }
		public VarCom10.VState GetState(int stateId) { return mState?.GetState(stateId); }

		/// <summary>Leaves the current state (when it lets go), shows the page of the new one and initializes it.</summary>
		public virtual void SetState(VarCom10.VState state) {
			if (state == null) return;
			Run(() => {
				if (mState != null && mState != state) {
					if (!mState.CanExit()) return;
					mState.RetrieveData();
					mState.PerformOnExit();
				}
				AddState(state);
				mState = state;
				if (state.GetPageIndex() >= 0) mDocument?.SetActivePageIndex(state.GetPageIndex());
				state.Initialize();
			});
		}

		public bool IsStateEnabled(int stateId) { return mState != null && mState.IsStateEnabled(stateId); }
		public virtual void NextState() { Run(() => mState?.NextState(StateNavigation.NEXT_STATE)); }
		public virtual void PreviousState() { Run(() => mState?.NextState(StateNavigation.PREVIOUS_STATE)); }
		public void NextPage() { NextState(); }
		public virtual void Search() { Run(() => mState?.NextState(StateNavigation.SEARCH_STATE)); }
		public virtual bool IsSearchActionEnabled() { return mState != null && mState.GetState(StateNavigation.SEARCH_STATE) != null; }

		public bool IsFirstItem() { return mState == null || mState.IsFirstItem(); }
		public bool IsLastItem() { return mState == null || mState.IsLastItem(); }
		public void FirstItem() { Run(() => mState?.FirstItem()); }
		public void PreviousItem() { Run(() => mState?.PreviousItem()); }
		public void NextItem() { Run(() => mState?.NextItem()); }
		public void LastItem() { Run(() => mState?.LastItem()); }

		public virtual bool IsSaveable() { return mState != null && mState.IsSaveable(); }
		public virtual bool IsCreateable() { return mState != null && mState.IsCreateable(); }
		public virtual bool IsDeleteable() { return mState != null && mState.IsDeleteable(); }
		public virtual bool IsReloadable() { return mState != null && mState.IsReloadable(); }
		public virtual bool IsPrintable() { return mState != null && mState.IsPrintable() && mState.GetPrintHelper() != null; }
		public virtual void Save() { Run(() => { if (IsSaveable()) mState.Save(); }); }
		public virtual void Create() { Run(() => { if (IsCreateable()) mState.Create(); }); }
		public virtual void Delete() { Run(() => { if (IsDeleteable()) mState.Delete(); }); }
		public virtual void Reload() { Run(() => { if (IsReloadable()) mState.Reload(); }); }
		/// <summary>Prints the current state's object through its print helper.</summary>
		public virtual void Print() { Run(() => { if (IsPrintable()) mState.GetPrintHelper().Print(); }); }

		/// <summary>Asks the current state whether the document may close.</summary>
		public virtual bool OnClose() {
			bool result = true;
			Run(() => result = mState == null || mState.OnClose());
			return result;
		}

		/// <summary>Runs a command: a VException is shown, the module's cancel (InternalException "Cancel") ends it silently, any
		/// other InternalException is a program error and is shown; the actions follow.</summary>
		public void Run(Action action) {
			try {
				action();
			} catch (BaseWrapper.VException ex) {
				ShowException(ex);
			} catch (BaseWrapper.InternalException ex) {
				if (!ex.IsCancel) TVMessageDialog.MessageDlg(ex.Message, WinForms.MessageBoxIcon.Error, WinForms.MessageBoxButtons.OK);
			}
			UpdateActions();
		}

		/// <summary>Refreshes the actions; one asked for while they are refreshed (the update changed a selection) follows it.</summary>
		public void UpdateActions() {
			mUpdateAgain = mInUpdateActions;
			if (mInUpdateActions) return;
			mInUpdateActions = true;
			try {
				mDocument?.UpdateVActions();
				mState?.UpdateActions();
			} finally {
				mInUpdateActions = false;
			}
			if (mUpdateAgain) UpdateActions();
		}

		public void BeginUpdate() { mUpdateCount++; }
		public void EndUpdate() { if (mUpdateCount > 0) mUpdateCount--; }
		public bool IsInUpdate() { return mUpdateCount > 0; }

		public void ShowException(BaseWrapper.VException ex) {
			if (ex != null) TVMessageDialog.MessageDlg(ex.Message, WinForms.MessageBoxIcon.Error, WinForms.MessageBoxButtons.OK);
		}

		public void SetEnterPressed(bool pressed) { mEnterPressed = pressed; }
		public bool IsEnterPressed() { return mEnterPressed; }

		public void AddStringList(ref string key, object list) { mStringLists[key] = list; }
		public object GetStringList(ref string key) { object list; return mStringLists.TryGetValue(key, out list) ? list : null; }

		public string GetParameterValue(ref string name) { return mDocument?.GetParameterValue(name) ?? ""; }
		public void ClearParameter() { mDocument?.ClearParameterValues(); }

		/// <summary>Takes the company box (it lists the companies): the company the document was opened in (as a jump selects
		/// it), else the user's setting "Company", else the first company.</summary>
		public void InitCompanyComboBox(VarCom10.TVCompanyComboBox comboBox) {
			mCompanyComboBox = comboBox;
			string company = FrameworkWrapper.Setting.GetUserSetting("Company");
			if (company.Length > 0 && comboBox.SelectedIndex < 0) comboBox.SelectCompany(company);
			if (comboBox.SelectedIndex < 0 && comboBox.Items.Count > 0) comboBox.SelectedIndex = 0;
			mCompanyIndex = comboBox.SelectedIndex;
			comboBox.SelectedIndexChanged += CompanyComboBoxChanged;
		}

		private int mRefusedIndex = -1;

		private void CompanyComboBoxChanged(object sender, EventArgs e) {
			int index = mCompanyComboBox.SelectedIndex;
			// Mono's box reports a refused choice a second time before its setter returns, so the
			// old company is put back only afterwards.
			if (index == mCompanyIndex || index < 0 || index == mRefusedIndex) return;
			if (mState != null && !mState.CanCompanySelectionChange(index)) {
				mRefusedIndex = index;
				mCompanyComboBox.Control.BeginInvoke(new Action(() => {
					mCompanyComboBox.SelectedIndex = mCompanyIndex;
					mRefusedIndex = -1;
				}));
				return;
			}
			mCompanyIndex = index;
			Run(() => CompanySelectionChanged(index));
		}

		/// <summary>The company changed: the current state shows the new company's data.</summary>
		public virtual void CompanySelectionChanged(int index) { mState?.CompanySelectionChanged(index); }
		public virtual bool IsCompanySelectionEnabled() { return mCompanyComboBox != null; }
		public virtual bool IsCompanySelectable() { return mState == null || mState.IsCompanySelectable(); }

		/// <summary>The selected company (without a company box the first one); null when there is none.</summary>
		public FrameworkWrapper.CompanyShort GetCurrentCompany() {
			string id = mCompanyComboBox?.GetCompanyId();
			if (string.IsNullOrEmpty(id)) id = Stubs.Store.Table("companies").Select(r => r.Id).FirstOrDefault();
			return string.IsNullOrEmpty(id) ? null : FrameworkWrapper.CompanyShort.GetCompanyShort(id);
		}

		public void Dispose() { Dispose(true); GC.SuppressFinalize(this); }
		public virtual void Dispose(bool disposing) {
			if (disposing && mCompanyComboBox != null) mCompanyComboBox.SelectedIndexChanged -= CompanyComboBoxChanged;
		}
	}
}
