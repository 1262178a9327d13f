// Replacement of the VNLAccountOpenItem library for this module: the states of the allocation pages: the open items of a nominal
// account (tick items, allocate them), the allocation made, the adjustment of a difference and the credit and debit open item.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using BaseWrapper;
using NomledgerWrapper;
using Stubs;
using VarCom10;

namespace VNLAccountOpenItem {
	public class NLAllocationListState : VListState<NLOpenItem, EmptyData> {
		private readonly TVNLAccountOpenItemAllocationListPanel mPanel;
		private readonly HashSet<string> mChecked = new HashSet<string>();
		private NominalLedgerItemMedium mAccount;
		public NLTextState AllocationState, CreditState, DebitState;
		public NLAdjustmentState AdjustmentState;

		public NLAllocationListState(VDocumentController controller, TVNLAccountOpenItemAllocationListPanel panel) : base(controller, panel.Grid) {
			mPanel = panel;
			panel.Allocate += (s, e) => controller.Run(Allocate);
			panel.Back += (s, e) => controller.PreviousState();
		}

		/// <summary>Shows the open items of the account; Back returns to the state it was opened from.</summary>
		public void Open(NominalLedgerItemMedium account, VState from) {
			mAccount = account;
			mChecked.Clear();
			RemoveState(StateNavigation.PREVIOUS_STATE);
			AddState(StateNavigation.PREVIOUS_STATE, from);
			mDocumentController.SetState(this);
		}

		public override List<NLOpenItem> GetBos() { return mAccount == null ? new List<NLOpenItem>() : NLOpenItem.GetOpenItems(mAccount.Id); }

		public override void Initialize() {
			mPanel.AccountLabel.Text = "Open items of account " + mAccount;
			Load();
			UpdateActions();
		}

		public override void FillData() {
			NLOpenItem item = mBos[mPos];
			mGrid.SetCellValue(0, mPos, mChecked.Contains(item.Id));
			mGrid.SetCellValue(1, mPos, item.R.GetDate("Date") ?? System.DateTime.MinValue);
			mGrid.SetCellValue(2, mPos, item.R.Get("ReferenceNumber"));
			mGrid.SetCellValue(3, mPos, item.R.Get("Description"));
			mGrid.SetCellValue(4, mPos, item.IsDebit ? item.Amount : 0m);
			mGrid.SetCellValue(5, mPos, item.IsDebit ? 0m : -item.Amount);
			mGrid.SetCellValue(6, mPos, item.OpenAmount);
		}

		public override void GridGetFormat(int col, int row, ref VFormatType format, ref int decimalPlaces) {
			format = col == 0 ? VFormatType.F_BOOLEAN : col == 1 ? VFormatType.F_DATE : col >= 4 ? VFormatType.F_DECIMAL : VFormatType.F_NONE;
			decimalPlaces = 2;
		}

		/// <summary>Only the tick of a row can be changed.</summary>
		public override bool GridIsCellEditable(int col, int row) { return col == 0 && IsValid(row); }
		public override void GridCellChanged(int col, int row) {
			if (col != 0 || !IsValid(row)) return;
			if (mGrid.GetCellValueAsBool(0, row)) mChecked.Add(mBos[row].Id); else mChecked.Remove(mBos[row].Id);
		}

		/// <summary>Allocates the ticked items: balanced ones at once, else the difference goes to the adjustment page.</summary>
		private void Allocate() {
			List<NLOpenItem> items = mBos == null ? new List<NLOpenItem>() : mBos.Where(i => mChecked.Contains(i.Id)).ToList();
			if (items.Count < 2) throw new VException("NLAllocation", 1, "Tick at least two open items to allocate.");
			decimal difference = items.Sum(i => i.OpenAmount);
			if (difference == 0m) {
				ShowAllocation(NLOpenItem.Allocate(items, ""));
			} else {
				AdjustmentState.SetItems(items, difference);
				mDocumentController.SetState(AdjustmentState);
			}
		}

		public void ShowAllocation(Record allocation) {
			mChecked.Clear();
			AllocationState.Show(NLOpenItem.Describe(allocation));
			mDocumentController.SetState(AllocationState);
		}

		/// <summary>Detail shows the selected open item on the credit or debit page.</summary>
		public override void NextState(int stateId) {
			if (stateId != StateNavigation.NEXT_STATE || !IsValid()) {
				base.NextState(stateId);
				return;
			}
			NLTextState page = GetSelected().IsDebit ? DebitState : CreditState;
			page.Show(GetSelected().Describe());
			mDocumentController.SetState(page);
		}
		public override bool IsStateEnabled(int stateId) { return stateId == StateNavigation.NEXT_STATE ? IsValid() : base.IsStateEnabled(stateId); }
	}

	/// <summary>A page that shows lines of text (an allocation, an open item); Back returns to the list.</summary>
	public class NLTextState : VState {
		private readonly NLTextPanel mPanel;
		private List<string> mLines = new List<string>();

		public NLTextState(VDocumentController controller, NLTextPanel panel, VState list) : base(controller) {
			mPanel = panel;
			AddState(StateNavigation.PREVIOUS_STATE, list);
			panel.Back += (s, e) => controller.PreviousState();
		}

		public void Show(List<string> lines) { mLines = lines; }
		public override void Initialize() { mPanel.SetLines(mLines); }
	}

	/// <summary>The difference of the ticked items, booked as adjustment when the user allocates them anyway.</summary>
	public class NLAdjustmentState : VState {
		private readonly TVNLAccountAllocationAdjustmentDetailPanel mPanel;
		private readonly NLAllocationListState mList;
		private List<NLOpenItem> mItems = new List<NLOpenItem>();
		private decimal mDifference;

		public NLAdjustmentState(VDocumentController controller, TVNLAccountAllocationAdjustmentDetailPanel panel, NLAllocationListState list) : base(controller) {
			mPanel = panel;
			mList = list;
			AddState(StateNavigation.PREVIOUS_STATE, list);
			panel.Back += (s, e) => controller.PreviousState();
			panel.Ok += (s, e) => controller.Run(() => mList.ShowAllocation(NLOpenItem.Allocate(mItems, mPanel.DescriptionEdit.Text)));
		}

		public void SetItems(List<NLOpenItem> items, decimal difference) {
			mItems = items;
			mDifference = difference;
		}

		public override void Initialize() {
			List<string> lines = new List<string> { "The ticked items leave a difference of " + mDifference.ToString("0.00", CultureInfo.InvariantCulture) + ".",
				"Allocating them books it as adjustment:" };
			lines.AddRange(mItems.Select(i => i.R.Get("ReferenceNumber") + " " + i.R.Get("Description") + ": " + i.OpenAmount.ToString("0.00", CultureInfo.InvariantCulture)));
			mPanel.SetLines(lines);
			mPanel.DescriptionEdit.Text = "";
		}
	}
}
