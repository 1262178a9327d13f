// Replacement of the VNLAccountOpenItem library for this module: the list of the transactions of the batch that the list's
// navigator (the batch list) selects, filled through the callback the module gives.
using System.Collections.Generic;
using System.Linq;
using BaseWrapper;
using Nomledger;
using NomledgerWrapper;
using VarCom10;

namespace VNLAccountOpenItem {
	public partial class BaseTransactionListState<TBo, TBoWithBatchTotals, TCallback, TFrame>
		: TransactionListStateBase<TBo, TBoWithBatchTotals, TCallback, TFrame, EmptyData>, IBatchNavigator
		where TBo : class, ITransactionBo<TBo>, new() where TBoWithBatchTotals : TBo, new() where TFrame : ICallbackFrame {
		public static string STATE_ID { get; set; }
		/// <summary>The batch the navigator (the batch list) selects.</summary>
		public VDataSource<Batch> mDataSource;

		public BaseTransactionListState(VDocumentController controller, TFrame frame) : base(controller, frame) {
			mDataSource = new VDataSource<Batch>(this);
		}

		public Batch GetBatch() { return mDataSource.GetSelected() ?? new Batch(); }

		/// <summary>Transactions given by the module instead of the batch's (null: the batch's, through the callback).</summary>
		public new virtual List<TBo> GetBos() { return null; }
		protected override IVCallback<TBoWithBatchTotals> GetCallbackRows() {
			List<TBo> bos = GetBos();
			return bos == null ? base.GetCallbackRows() : new VCallback<TBoWithBatchTotals>(bos.Select(ToRow));
		}

		public override void Initialize() {
			CheckCompany();
			base.Initialize();
		}

		/// <summary>A new company empties the list and (when it replaces one the list knew) the batch list behind it.</summary>
		public void CheckCompany() {
			bool known = mStateHelper.HasExistingCompany();
			if (CompanyChanged() && known) GetNavigatorState()?.NotifyState(StateEvents.CHECKCOMPANY_EVENT);
		}

		/// <summary>Another state saw the company change: when it is new to this list too, the list and the batch list empty.</summary>
		public override void NotifyState(int @event) {
			if (@event == (int)StateEvents.CHECKCOMPANY_EVENT && CompanyChanged()) GetNavigatorState()?.NotifyState(@event);
		}

		public override void CompanySelectionChanged(int index) { Initialize(); }

		/// <summary>New transactions go into a batch that is not closed.</summary>
		public override bool IsCreateable() { return GetState(StateNavigation.NEXT_STATE) != null && !GetBatch().IsClosed && !IsStopActionEnabled(); }

		/// <summary>A new transaction is entered on the detail page.</summary>
		public override void Create() {
			VState detail = GetState(StateNavigation.NEXT_STATE);
			if (detail == null) return;
			mDocumentController.SetState(detail);
			if (mDocumentController.GetCurrentState() == detail) detail.Create();
		}

		public virtual void RepostImpl(CancelData cancelData) { GetSelected().Repost(cancelData, false); }
		protected override void Repost(CancelData cancelData) { RepostImpl(cancelData); }

		/// <summary>Hooks for a module that shows the batch totals: called with the selected row and the transaction after a save.</summary>
		public virtual void UpdateTotals(TBoWithBatchTotals totals) { }
		public virtual void UpdateTotals(TBo transaction) { }

		public virtual string GetOidOfBatchFromBooking() { return GetSelected().GetOidBatch(); }

		/// <summary>Selects, in the batch list behind this list, the batch of the selected (booked) transaction.</summary>
		public void InitializeBatchFromBooking() {
			if (IsValid()) (GetNavigatorState() as BatchListState)?.SelectBatch(GetOidOfBatchFromBooking());
		}

		/// <summary>A saved transaction: the list is fetched again (the batch totals of every row change) and it is selected.</summary>
		public override void ItemSaved(object bo) {
			if (!(bo is TBo saved)) return;
			LoadAll(saved.GetObjectID());
			if (IndexOf(saved) < 0) base.ItemSaved(saved);
			if (IsValid()) UpdateTotals(mBos[mPos]);
			UpdateTotals(saved);
		}

		public override void ItemDeleted(object bo) {
			if (!(bo is TBo)) return;
			int pos = mPos;
			// Deleted in another list, the selected transaction may still be stored: it stays selected then.
			string id = IsValid() ? (string)GetSelected().GetObjectID() : "";
			LoadAll(id);
			if (mBos.Count > 0 && (string)GetSelected().GetObjectID() != id) SelectPos(System.Math.Min(pos, mBos.Count - 1));
		}
	}
}
