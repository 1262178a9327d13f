// Replacement of the VNLAccountOpenItem library for this module: the list of the transactions a search finds; the search runs
// (Reload) through the callback the module builds from its filter fields.
using System.Collections.Generic;
using NomledgerComponents;
using VarCom10;

namespace VNLAccountOpenItem {
	public partial class BaseTransactionSearchListState<TBo, TBoWithBatchTotals, TCallback, TFrame>
		: TransactionListStateBase<TBo, TBo, TCallback, TFrame, SumTotals>, IBatchNavigator
		where TBo : class, ITransactionBo<TBo>, new() where TFrame : Nomledger.ICallbackFrame {
		public static string STATE_ID { get; set; }

		public BaseTransactionSearchListState(VDocumentController controller, TFrame frame) : base(controller, frame) { }

		/// <summary>Shows the last result; the list starts empty until a search runs.</summary>
		public override void Initialize() {
			CheckCompany();
			if (mBos == null) mBos = new List<TBo>();
			UpdateActions();
		}

		/// <summary>Runs the search anew.</summary>
		public override void Reload() {
			CheckCompany();
			base.Reload();
		}

		/// <summary>True when the company changed since the last check (the result is dropped then).</summary>
		public virtual bool CheckCompany() { return CompanyChanged(); }

		public override void CompanySelectionChanged(int index) { Initialize(); }

		/// <summary>The batch of the selected result: a new transaction (New) is entered into it on the detail page.</summary>
		public NomledgerWrapper.Batch GetBatch() { return IsValid() ? NomledgerWrapper.Batch.GetBatch(GetSelected().GetOidBatch()) : null; }
		public override bool IsCreateable() { return GetState(StateNavigation.NEXT_STATE) != null && !IsStopActionEnabled() && GetBatch() != null && !GetBatch().IsClosed; }
		public override void Create() {
			VState detail = GetState(StateNavigation.NEXT_STATE);
			mDocumentController.SetState(detail);
			if (mDocumentController.GetCurrentState() == detail) detail.Create();
		}

		/// <summary>Saves the selected transaction.</summary>
		public override void Save() {
			RetrieveData();
			SaveImpl();
			mChanged = false;
		}
		public virtual void SaveImpl() {
			if (!IsValid()) return;
			GetSelected().Save();
			ItemSaved(GetSelected());
		}

		/// <summary>Hooks for a module that shows totals of a saved transaction.</summary>
		public virtual void UpdateTotals(TBoWithBatchTotals data) { }
		public virtual void UpdateTotals(TBo data) { }

		public override void ItemSaved(object bo) {
			base.ItemSaved(bo);
			if (bo is TBo saved) UpdateTotals(saved);
			if (bo is TBoWithBatchTotals data) UpdateTotals(data);
		}

		/// <summary>A transaction deleted here or on the search detail: its row goes, and the document's lists of a batch drop it too.</summary>
		public override void ItemDeleted(object bo) {
			base.ItemDeleted(bo);
			foreach (VState state in mDocumentController.GetStates())
				if (state is IBatchNavigator && !(state is BaseTransactionSearchListState<TBo, TBoWithBatchTotals, TCallback, TFrame>)) state.ItemDeleted(bo);
		}
	}
}
