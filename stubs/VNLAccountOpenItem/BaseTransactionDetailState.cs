// Replacement of the VNLAccountOpenItem library for this module: the detail state of one transaction (mBo): it shows the
// selection of its navigator (a transaction list), creates new transactions in the navigator's batch, saves through the business
// object, deletes, reloads and cancels (reverses) it.
using System.Collections.Generic;
using System.Windows.Forms;
using BaseWrapper;
using FrameworkWrapper;
using Nomledger;
using NomledgerDialogs;
using NomledgerWrapper;
using VarCom10;

namespace VNLAccountOpenItem {
	public partial class BaseTransactionDetailState<TBo, TSumTotals, TBoWithBatchTotals> : VDetailState<TBo, TSumTotals>, TransactionInterface
		where TBo : class, ITransactionBo<TBo>, new() where TBoWithBatchTotals : TBo {
		/// <summary>The navigator's selected transaction (GetSelectedData: the row with its batch totals).</summary>
		public VDataSource<TBo> mDataSource;
		public List<object> mNLAllocations;
		public bool mPreconditionsFailed { get; set; }
		public bool mChanged { get; set; }
		public bool mAutoCreate { get; set; }
		private bool mKeepBo;

		public BaseTransactionDetailState(VDocumentController controller) : base(controller) {
			mDataSource = new VDataSource<TBo>(this);
			mPrintHelper = new VPrintHelper(this, controller);
		}

		public TBo GetBo() { return mBo; }

		/// <summary>Shows the navigator's selection; without one (or after a company change) a new transaction.</summary>
		public override void Initialize() {
			mPreconditionsFailed = false;
			try {
				TBo selected = mDataSource.GetSelected();
				if (mKeepBo && mBo != null) mKeepBo = false;
				else if (selected != null) mBo = selected;
				else if (mBo == null || !mBo.IsNew() || mBo.GetCompanyId() != CompanyId()) {
					Create();
					return;
				}
				FillData();
				mChanged = false;
				UpdateActions();
			} catch (NomledgerHelpers.VAccountingStateHelperException) {
				mPreconditionsFailed = true;
				DisableView();
			}
		}

		private string CompanyId() {
			CompanyShort company = mDocumentController.GetCurrentCompany();
			return company == null ? "" : (string)company.ObjectID;
		}

		private Batch GetBatch() { return (GetNavigatorState() as IBatchNavigator)?.GetBatch(); }

		/// <summary>A new transaction of the current company in the navigator's batch.</summary>
		public override void Create() {
			if (!CanExit()) return;
			TBo bo = new TBo();
			bo.SetCompany(CompanyId());
			Batch batch = GetBatch();
			if (batch != null) bo.SetOidBatch(batch.Id);
			mBo = bo;
			FillData();
			mChanged = false;
			UpdateActions();
			mDocumentController.UpdateActions();
		}

		public virtual bool IsAutoCreate() { return mAutoCreate; }
		public override bool IsCreateable() { return mNavigator != null && mNavigator.IsCreateable(); }
		public override bool IsSaveable() { return mChanged && mBo != null && !mBo.IsCancelled() && !mBo.IsJournalized() && !mPreconditionsFailed; }
		public override bool IsDeleteable() { return mBo != null && !mBo.IsNew() && !mBo.IsCancelled() && !mBo.IsJournalized(); }
		public override bool IsReloadable() { return mBo != null && !mBo.IsNew(); }

		public virtual void EnableSave() { SetChanged(true); }
		public void SetChanged(bool changed) {
			mChanged = changed;
			mDocumentController.UpdateActions();
		}

		/// <summary>Takes the fields, checks them and stores the transaction (a new one in its batch, which is stored first when new), then shows it as stored.</summary>
		public override void Save() {
			RetrieveData();
			CheckValues();
			if (mBo.GetOidBatch() == "") {
				Batch batch = GetBatch();
				if (batch != null && batch.IsNew()) batch.Save();
				if (batch != null) mBo.SetOidBatch(batch.Id);
			}
			mBo.Save();
			mChanged = false;
			NLOpenItem.AddOpenItems(mBo);
			mNavigator?.ItemSaved(mBo);
			FillData();
			mDocumentController.UpdateActions();
		}

		/// <summary>Asks whether to save changes before the transaction is left; No drops them, Cancel stays.</summary>
		public override bool CanExit() {
			if (!mChanged || !IsSaveable()) return true;
			switch (TVMessageDialog.MessageDlg("Save the changes?", MessageBoxIcon.Question, MessageBoxButtons.YesNoCancel, 0)) {
				case DialogResult.Yes:
					Save();
					return true;
				case DialogResult.No:
					mChanged = false;
					if (!mBo.IsNew()) mBo.Reload();
					return true;
				default:
					return false;
			}
		}
		/// <summary>The document may close when the changes are saved or dropped (a failed save keeps it open).</summary>
		public override bool OnClose() {
			try {
				return CanExit();
			} catch (VException e) {
				mDocumentController.ShowException(e);
				return false;
			}
		}

		public override void Delete() {
			if (!IsDeleteable()) return;
			TBo deleted = mBo;
			deleted.Delete();
			mChanged = false;
			mNavigator?.ItemDeleted(deleted);
			mBo = null;
			Initialize();
		}

		public virtual void ReloadImpl() { mBo.Reload(); }
		public override void Reload() {
			if (!IsReloadable()) return;
			ReloadImpl();
			FillData();
			mChanged = false;
			UpdateActions();
		}

		/// <summary>Locks the fields (a display-only or failed transaction).</summary>
		public virtual void DisableView() { EnableView(false); }

		/// <summary>The field the numpad + key puts the cursor in: where the user's input loop starts (null: none).</summary>
		public virtual Control GetLoopControl() { return null; }

		/// <summary>The numpad + key: the cursor goes to the field of the input loop. The company changed: a transaction of another company is dropped.</summary>
		public override void NotifyState(int @event) {
			if (@event == (int)StateEvents.VK_ADD_KEY_PRESSED_EVENT) GetLoopControl()?.Focus();
			if (@event != (int)StateEvents.CHECKCOMPANY_EVENT || mBo == null || mBo.GetCompanyId() == CompanyId()) return;
			mBo = null;
			mChanged = false;
		}

		// ---- TransactionInterface
		/// <summary>Marks the transaction unfinished (saved without number and open items) or finished for the next save.</summary>
		public void SetUnfinished(bool unfinished) { mBo?.SetUnfinished(unfinished); }
		public bool IsCancellable() { return mBo != null && !mBo.IsNew() && !mBo.IsCancelled() && !mChanged; }

		/// <summary>Reverses the transaction at the date and financial year the user picks.</summary>
		public void Cancel() {
			if (!IsCancellable()) return;
			mDocumentController.Run(() => {
				using (TVSelectCancelDateForm dialog = new TVSelectCancelDateForm()) {
					dialog.SetCompanyShort(mDocumentController.GetCurrentCompany());
					if (dialog.ShowDialog() != DialogResult.OK) return;
					VDate date = null;
					FinancialYear year = null;
					dialog.GetDate(ref date);
					dialog.GetFinancialYear(ref year);
					mBo.Repost(new CancelData(date, year.GetObjectID()), false);
				}
				mNavigator?.ItemSaved(mBo);
				mBo = mDataSource.GetSelected() ?? mBo;
				FillData();
				mChanged = false;
			});
		}

		// ---- nominal ledger allocation
		/// <summary>Whether the transaction books on an account with open nominal ledger items to allocate.</summary>
		public bool IsOpenNLAllocationEnabled() { return VNomledgerHelpers.NLAllocationFormHelper.IsOpenNLAllocationEnabled(this, mBo); }
		/// <summary>Shows the allocation of the account's open items; coming back shows this state's transaction again.</summary>
		public void OpenNLAllocation() {
			mKeepBo = true;
			VNomledgerHelpers.NLAllocationFormHelper.OpenNLAllocation(this, mBo);
		}
	}
}
