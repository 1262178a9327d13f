// Replacement of the VNLAccountOpenItem library for this module: what the transaction list and the search list share: the
// accounting context of the current company, delete, cancel (reversal at a date the user picks), print type and archive call.
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using BaseWrapper;
using FrameworkWrapper;
using Nomledger;
using NomledgerDialogs;
using NomledgerHelpers;
using NomledgerWrapper;
using VarCom10;

namespace VNLAccountOpenItem {
	/// <summary>A list of transactions (rows TRow, each a TBo) shown in the grid of frame, filled by the callback.</summary>
	public class TransactionListStateBase<TBo, TRow, TCallback, TFrame, TExtra> : CallbackListState<TRow, TCallback, TExtra>
		where TBo : class, ITransactionBo<TBo>, new() where TRow : TBo, new() where TFrame : ICallbackFrame {
		public TFrame mFrame;
		public VAccountingStateHelper mAccountingStateHelper;
		public VAccountingStateHelper mStateHelper;
		public PrintDocumentTypeEnum mPrintType { get; set; } = PrintDocumentTypeEnum.PDT_POSTINGS;
		public bool mCancelSave { get; set; }
		private TVSelectCancelDateForm mSelectCancelDate;

		public TransactionListStateBase(VDocumentController controller, TFrame frame) : base(controller, frame.GetGrid()) {
			mFrame = frame;
			mAccountingStateHelper = mStateHelper = new VAccountingStateHelper(controller);
			mPrintHelper = new VPrintHelper(this, controller);
		}

		/// <summary>True when the company changed since the last check: the helper takes the current one and the list empties.</summary>
		protected bool CompanyChanged() {
			CompanyShort company = mDocumentController.GetCurrentCompany();
			if (!mStateHelper.CheckCompany(company)) return false;
			mStateHelper.SetCompanyShort(company);
			ClearBos();
			mBos = null;
			return true;
		}

		public FinancialYear GetFinancialYearByOid(ref string oid) { return FinancialYear.GetFinancialYear(oid) ?? new FinancialYear(); }
		public TVSelectCancelDateForm GetSelectCancelDate() { return mSelectCancelDate ?? (mSelectCancelDate = new TVSelectCancelDateForm()); }

		private bool IsSelectedStored() { return IsValid() && !GetSelected().IsNew() && !IsStopActionEnabled(); }
		public override bool IsDeleteable() { return IsSelectedStored() && !GetSelected().IsCancelled(); }
		public bool IsCancellable() { return IsSelectedStored() && !GetSelected().IsCancelled(); }

		public override void Delete() {
			if (!IsDeleteable()) return;
			TBo deleted = GetSelected();
			DeleteImpl();
			ItemDeleted(deleted);
			mDocumentController.UpdateActions();
		}
		public virtual void DeleteImpl() { GetSelected().Delete(); }

		/// <summary>Reverses the selected transaction at the date and financial year the user picks.</summary>
		public void Cancel() {
			if (!IsCancellable()) return;
			mDocumentController.Run(() => {
				GetSelectCancelDate().SetCompanyShort(mStateHelper.GetCompanyShort());
				if (GetSelectCancelDate().ShowDialog() != DialogResult.OK) return;
				VDate date = null;
				FinancialYear year = null;
				GetSelectCancelDate().GetDate(ref date);
				GetSelectCancelDate().GetFinancialYear(ref year);
				TBo cancelled = GetSelected();
				Repost(new CancelData(date, year.GetObjectID()));
				ItemSaved(cancelled);
			});
		}
		protected virtual void Repost(CancelData cancelData) { GetSelected().Repost(cancelData, false); }

		/// <summary>Shows the last printout of the selected transaction: from the archive folder of the print stand-in (native
		/// archive) or from the print folder (standard archive).</summary>
		public void CallArchive(bool useNative) {
			if (!IsValid()) return;
			string id = GetSelected().GetObjectID();
			string folder = Setting.GetUserSetting("PrintFolder");
			if (folder.Length == 0) folder = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "print");
			if (useNative) folder = Path.Combine(folder, "archive");
			string[] files = Directory.Exists(folder) ? Directory.GetFiles(folder, "*_" + id + ".txt") : new string[0];
			TVMessageDialog.ShowMessage(files.Length == 0 ? "No archived document of transaction " + id + "." : File.ReadAllText(files[files.Length - 1]));
		}

		/// <summary>The row of a transaction: the object itself when it is one, else a copy.</summary>
		protected TRow ToRow(TBo bo) {
			if (bo is TRow row) return row;
			row = new TRow();
			row.Assign(bo);
			return row;
		}

		protected int IndexOf(TBo bo) {
			string id = bo.GetObjectID();
			return mBos == null ? -1 : mBos.FindIndex(b => ReferenceEquals(b, bo) || (id != "" && (string)b.GetObjectID() == id));
		}

		/// <summary>A saved transaction of the detail: its row is refreshed, or it is added and selected.</summary>
		public override void ItemSaved(object bo) {
			if (!(bo is TBo saved)) return;
			if (mBos == null) mBos = new List<TRow>();
			int index = IndexOf(saved);
			if (index < 0) {
				if (mBos.Count > 0) mGrid.AppendRow(true);
				mBos.Add(ToRow(saved));
				index = mBos.Count - 1;
			} else if (!ReferenceEquals(mBos[index], saved)) mBos[index].Assign(saved);
			mPos = index;
			using (new Guard(mDocumentController)) FillData();
			SelectPos(index);
		}

		public override void ItemDeleted(object bo) {
			int index = bo is TBo deleted ? IndexOf(deleted) : -1;
			if (index >= 0) RemovePos(index);
		}

		/// <summary>Loads all rows at once (not chunk by chunk) and selects the transaction with the id when there is one.</summary>
		protected void LoadAll(string id) {
			Load();
			while (IsStopActionEnabled()) PollData(int.MaxValue);
			int index = mBos.FindIndex(b => (string)b.GetObjectID() == id);
			if (index >= 0) SelectPos(index);
		}

		protected override void Dispose(bool disposing) {
			if (disposing) mSelectCancelDate?.Dispose();
			base.Dispose(disposing);
		}
	}
}
