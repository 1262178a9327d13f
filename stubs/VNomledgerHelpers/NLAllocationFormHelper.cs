// Replacement of the VNomledgerHelpers library for this module: puts the allocation of nominal account open items into a form:
// its states on five pages from the first page given (list, allocation, adjustment, credit item, debit item), the link to the
// list from the module's states, and the actions that open the allocation and load the open items.
using VarCom10;
using VNLAccountOpenItem;

namespace VNomledgerHelpers {
	public partial class NLAllocationFormHelper {
		/// <summary>The link (state id) from a module state to the allocation list.</summary>
		public const int ALLOCATION_STATE = 100;
		private VDocumentController mController;
		private NLAllocationListState mListState;

		public void Initialize(VDocumentController controller, TVNLAccountOpenItemAllocationListPanel listPanel, TVNLAccountOpenItemAllocationDetailPanel allocationPanel,
			TVNLAccountOpenItemDetailPanel creditPanel, TVNLAccountOpenItemDetailPanel debitPanel, TVNLAccountAllocationAdjustmentDetailPanel adjustmentPanel, int firstPage) {
			mController = controller;
			mListState = new NLAllocationListState(controller, listPanel);
			mListState.AllocationState = new NLTextState(controller, allocationPanel, mListState);
			mListState.AdjustmentState = new NLAdjustmentState(controller, adjustmentPanel, mListState);
			mListState.CreditState = new NLTextState(controller, creditPanel, mListState);
			mListState.DebitState = new NLTextState(controller, debitPanel, mListState);
			VState[] pages = { mListState, mListState.AllocationState, mListState.AdjustmentState, mListState.CreditState, mListState.DebitState };
			for (int i = 0; i < pages.Length; i++) {
				pages[i].SetPageIndex(firstPage + i);
				controller.AddState(pages[i]);
			}
		}

		public void AddAllocationListStateTo(VState state) { state.AddState(ALLOCATION_STATE, mListState); }

		/// <summary>Enabled when the current state's transaction books on an account with open items.</summary>
		public bool IsOpenNLAllocationEnabled(VDocumentController controller) {
			VState state = controller.GetCurrentState();
			return state != null && IsOpenNLAllocationEnabled(state, state.GetSelectedObject() as ITransaction);
		}

		public void OpenNLAllocation() {
			VState state = mController?.GetCurrentState();
			if (state != null) mController.Run(() => OpenNLAllocation(state, state.GetSelectedObject() as ITransaction));
		}

		public bool IsLoadOpenItemsEnabled() { return mListState != null && mListState.IsCurrentState(); }
		/// <summary>Fetches the open items of the allocation list anew.</summary>
		public void LoadOpenItems() { if (IsLoadOpenItemsEnabled()) mController.Run(mListState.Reload); }

		public static bool IsOpenNLAllocationEnabled(VState state, ITransaction transaction) {
			return state.GetState(ALLOCATION_STATE) is NLAllocationListState && NLOpenItem.GetAllocationAccount(transaction) != null;
		}

		/// <summary>Shows the open items of the account the transaction books on (Back returns to state).</summary>
		public static void OpenNLAllocation(VState state, ITransaction transaction) {
			NomledgerWrapper.NominalLedgerItemMedium account = NLOpenItem.GetAllocationAccount(transaction);
			if (account != null) (state.GetState(ALLOCATION_STATE) as NLAllocationListState)?.Open(account, state);
		}
	}
}
