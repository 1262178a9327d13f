// Replacement of the VarCom10 library for this module: a state that shows a list of objects in a grid,
// filled at once (GetBos) or in chunks from a callback polled on a timer.
using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;

namespace VarCom10 {
	public partial class VListState<TBo, TSumTotals> : VarCom10.VState {
		public const int CHUNK = 50;
		public List<TBo> mBos;
		public int mPos { get; set; } = -1;
		public bool mChanged { get; set; }
		public VarCom10.VStateGrid mGrid;
		private IVCallback<TBo> mCallback;
		private WinForms.Timer mTimer;
		private object mLoadedFor;

		public VListState() { }
		public VListState(VarCom10.VDocumentController controller) : base(controller) { }
		public VListState(VarCom10.VDocumentController controller, VarCom10.VStateGrid grid) : base(controller) {
			mGrid = grid;
			mGrid?.SetState(this);
		}

		public virtual bool IsValid() { return IsValid(mPos); }
		public virtual bool IsValid(int pos) { return mBos != null && pos >= 0 && pos < mBos.Count; }
		public virtual TBo GetSelected() { return IsValid() ? mBos[mPos] : default(TBo); }
		public TBo GetPos(int pos) { return IsValid(pos) ? mBos[pos] : default(TBo); }
		public override object GetSelectedObject() { return IsValid() ? (object)GetSelected() : null; }

		/// <summary>All rows at once; null when there are none (or when the rows come from a callback).</summary>
		public virtual List<TBo> GetBos() { return null; }
		/// <summary>The callback the rows come from; null loads them through GetBos.</summary>
		protected virtual IVCallback<TBo> GetCallbackRows() { return null; }

		/// <summary>Empties the list and the grid (one blank row stays, as in the grid of the original).</summary>
		public void ClearBos() {
			EndFetch(false);
			mBos = new List<TBo>();
			mPos = -1;
			mGrid?.ClearRows();
		}

		public override void Initialize() {
			object selected = mNavigator?.GetSelected();
			if (mBos == null || (mNavigator != null && !ReferenceEquals(selected, mLoadedFor))) Load();
			else if (IsValid()) mGrid?.SelectRow(mPos);
			UpdateActions();
		}

		/// <summary>Loads the rows anew: from the callback in chunks when there is one, else from GetBos.</summary>
		public void Load() {
			ClearBos();
			mLoadedFor = mNavigator?.GetSelected();
			mChanged = false;
			IVCallback<TBo> callback = GetCallbackRows();
			if (callback != null) {
				mCallback = callback;
				mTimer = new WinForms.Timer { Interval = 20 };
				mTimer.Tick += (s, e) => { if (mCallback != null) PollData(CHUNK); };
				mTimer.Start();
				PollData(CHUNK);
			} else {
				AddRows(GetBos());
				if (mBos.Count > 0) SelectPos(0);
			}
			mDocumentController?.UpdateActions();
		}

		public override void Reload() {
			Load();
			UpdateActions();
		}

		/// <summary>Takes up to length rows from the running callback; ends the fetch when it has no more.</summary>
		public virtual void PollData(int length) {
			if (mCallback == null) return;
			AddRows(mCallback.Fetch(length));
			if (mCallback != null && mCallback.IsFinished()) EndFetch(true);
			else mDocumentController?.UpdateActions();
		}

		/// <summary>Called once when the last rows of a fetch have arrived or the fetch was stopped.</summary>
		public virtual void Finished() {
			if (!IsValid() && mBos != null && mBos.Count > 0) SelectPos(0);
			UpdateActions();
			mDocumentController?.UpdateActions();
		}

		public void StopCallback() {
			if (mCallback == null) return;
			mCallback.Stop();
			EndFetch(true);
		}

		public bool IsStopActionEnabled() { return mCallback != null; }

		private void EndFetch(bool finished) {
			if (mTimer != null) { mTimer.Stop(); mTimer.Dispose(); mTimer = null; }
			if (mCallback == null) return;
			mCallback.Dispose();
			mCallback = null;
			if (finished) Finished();
		}

		private void AddRows(List<TBo> rows) {
			if (rows == null || rows.Count == 0) return;
			int pos = mPos;
			using (new Guard(mDocumentController)) {
				mGrid?.BeginUpdate();
				for (int i = 0; i < rows.Count; i++) {
					if (mBos.Count > 0) mGrid?.AppendRow(i == rows.Count - 1);
					mBos.Add(rows[i]);
					mPos = mBos.Count - 1;
					FillData();
				}
				mGrid?.EndUpdate();
			}
			mPos = pos < 0 ? 0 : pos;
			mGrid?.SelectRow(mPos);
		}

		protected void SelectPos(int pos) {
			mPos = pos;
			if (IsValid()) mGrid?.SelectRow(pos);
		}

		/// <summary>A saved object of the next state: its row is refreshed, or it is added and selected.</summary>
		public override void ItemSaved(object bo) {
			if (!(bo is TBo item)) return;
			if (mBos == null) mBos = new List<TBo>();
			int index = mBos.FindIndex(b => ReferenceEquals(b, item));
			if (index < 0 && IsValid() && Equals(mBos[mPos], item)) index = mPos;
			if (index < 0) {
				if (mBos.Count > 0) mGrid?.AppendRow(true);
				mBos.Add(item);
				index = mBos.Count - 1;
			} else mBos[index] = item;
			mPos = index;
			FillData();
			mGrid?.SelectRow(mPos);
		}

		/// <summary>A deleted object of the next state: its row goes.</summary>
		public override void ItemDeleted(object bo) {
			int index = mBos == null ? -1 : mBos.FindIndex(b => ReferenceEquals(b, bo) || Equals(b, bo));
			if (index >= 0) RemovePos(index);
		}

		protected void RemovePos(int index) {
			mBos.RemoveAt(index);
			mGrid?.RemoveRow(index);
			mPos = Math.Min(mPos, mBos.Count - 1);
			if (mPos >= 0) mGrid?.SelectRow(mPos);
			mChanged = true;
		}

		public override bool IsStateEnabled(int stateId) {
			if (stateId == StateNavigation.NEXT_STATE && (!IsValid() || IsStopActionEnabled())) return false;
			return base.IsStateEnabled(stateId);
		}
		public override bool IsReloadable() { return !IsStopActionEnabled(); }
		public virtual void EnableSave() { mChanged = true; mDocumentController?.UpdateActions(); }

		public override bool IsFirstItem() { return !IsValid() || mPos <= 0; }
		public override bool IsLastItem() { return !IsValid() || mPos >= mBos.Count - 1; }
		public override void FirstItem() { MoveTo(0); }
		public override void PreviousItem() { MoveTo(mPos - 1); }
		public override void NextItem() { MoveTo(mPos + 1); }
		public override void LastItem() { MoveTo(mBos == null ? -1 : mBos.Count - 1); }
		private void MoveTo(int pos) {
			if (!IsValid(pos)) return;
			RetrieveData();
			SelectPos(pos);
			UpdateActions();
		}

		public override bool GridSetSelected(int pos) {
			if (mDocumentController != null && mDocumentController.IsInUpdate()) return false;
			if (pos != mPos) {
				RetrieveData();
				mPos = pos;
			}
			UpdateActions();
			mDocumentController?.UpdateActions();
			return true;
		}

		public override void GridCellChanged(int col, int row) { EnableSave(); }
		/// <summary>A plain list is read only; editable lists say which cells the user may change.</summary>
		public override bool GridIsCellEditable(int col, int row) { return false; }

		public VarCom10.VListController GetController() { return new VListController(this); }

		protected override void Dispose(bool disposing) {
			if (disposing) EndFetch(false);
			base.Dispose(disposing);
		}
	}
}
