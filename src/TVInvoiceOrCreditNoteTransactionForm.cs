/*
 * Runs the invoice or credit note posting window as a set of states that share one controller.
 * Initialize builds five states: batch list, transaction list, transaction detail, search list and
 * search detail. It links them by previous, next and search moves and gives each its page in the
 * tab-less page control. The receivable or payable choice comes from a variant form; it reaches
 * every state and picks the window and action texts. UpdateVActions rebuilds the enabled actions
 * from the current state, and each action handler sends its command to whichever detail or list
 * state is current; Initialize must finish before UpdateVActions does anything.
 */
using System;
using System.Windows.Forms;
using BaseWrapper;
using FrameworkWrapper;
using NomledgerWrapper;
using VarCom10;
using VNLAccountOpenItem;
using VNomledgerHelpers;

namespace VInvoiceOrCreditNoteTransaction {
	public partial class TVInvoiceOrCreditNoteTransactionForm: TVDocument {
		/// <summary>
		/// Holds the current state and every state below. FormDestroy sets it back to null, which
		/// also stops UpdateVActions.
		/// </summary>
		protected InvoiceOrCreditNoteTransactionController mInvoiceOrCreditNoteTransactionController = null;
		protected InvoiceOrCreditNoteBatchListState mBatchListState = null;
		protected InvoiceOrCreditNoteTransactionListState mInvoiceOrCreditNoteTransactionListState = null;
		protected InvoiceOrCreditNoteTransactionSearchListState mTransactionSearchListState = null;
		/// <summary>
		/// The main detail state, reached from the transaction list. The field below is a second
		/// detail state on the same panel type, reached from the search list.
		/// </summary>
		protected InvoiceOrCreditNoteTransactionDetailState mInvoiceOrCreditNoteTransactionDetailState = null;
		protected InvoiceOrCreditNoteTransactionDetailState mTransactionSearchInvoiceOrCreditNoteTransactionDetailState = null;
		protected bool mIsReceivable = false;

		/// <summary>
		/// Translated type texts, read by index: 0 receivable caption, 1 payable caption, 2
		/// customer action text, 3 supplier action text, 4 eInvoice text.
		/// </summary>
		private TTntStringList mTypeStringList = null;
		/// <summary>
		/// Set by HandleKeyDown when the Add key goes down and cleared by the next
		/// HandleKeyPressed, so exactly one key press is swallowed.
		/// </summary>
		protected bool mDiscardKey = false;

		protected NLAllocationFormHelper mNLAllocationFormHelper = null;

		/// <summary>
		/// Stays false until Initialize has wired all states; UpdateVActions changes nothing while
		/// it is false.
		/// </summary>
		private bool mInitialized = false;
		/// <summary>
		/// True for a receivable form. Only a variant form implementing
		/// ITVInvoiceOrCreditNoteTransactionForm can set it true, so a plain form stays payable.
		/// </summary>
		private bool mIsInvoiceReceivable = false;

		public TVInvoiceOrCreditNoteTransactionForm() {
			// Marks a finished constructor. If an exception leaves it false, the finally block
			// disposes the base form.
			bool lInit = false;
			try {
				InitializeComponent();

				// In the designer the constructor stops after building the controls, with no type
				// list and no helper. lInit is still set so the finally block keeps the form.
				if (DesignMode) {
					lInit = true;
					return;
				}

				if (NetHelpers.Designing()) {
					lInit = true;
					return;
				}

				// Define TypeList 
				mTypeStringList = new TTntStringList();
				// The order of these five entries is the index used elsewhere: 0 and 1 choose the
				// caption, 2 and 3 the customer or supplier text, 4 the eInvoice text.
				mTypeStringList.Add("Invoice receivable");
				mTypeStringList.Add("Invoice payable");
				mTypeStringList.Add("Open customer");
				mTypeStringList.Add("Open supplier");
				mTypeStringList.Add("eInvoice");
				// Registering the list lets the translator swap these English entries for
				// translated ones under the named section.
				Translator.Register(mTypeStringList, "InvoiceOrCreditNote");

				// initially Print Transaction is checked only
				PrintPostingDocumentAction.Checked = true;
				// Exactly one of the three print actions is checked at a time, and UpdateVActions
				// makes the checked one the print button's default item.
				PrintBatchAction.Checked = false;
				PrintInternDocumentAction.Checked = false;

				// Create Open Item Helper
				mNLAllocationFormHelper = new NLAllocationFormHelper();
				
				lInit = true;
			} finally {
				if (!lInit) {
					base.Dispose(true);
				}
			}
		}

		/// <summary>
		/// Callback when the selection of the company changed.
		/// </summary>
		public void CompanySelectionChanged(int index) {
			// check if there is a batch opened for the current company
			CheckForOpenBatches();
		}

		/// <summary>
		/// Have to overwrite EndLocaleUpdate to translate my own Actions or MenuItems
		/// </summary>
		public override void EndLocaleUpdate() {
			// The base update translates the form first. The lines below then bind the buttons and
			// menu items to their actions again and reread the customer or supplier text from the
			// translated type list, using the same receivable choice as Initialize.
			base.EndLocaleUpdate();

			// Add MenuItems to the Form-Actionlist
			ActionList1.SetAction(OpenCustomerToolButton, OpenCustomerAction);
			ActionList1.SetAction(OpenCustomer1, OpenCustomerAction);
			ActionList1.SetAction(EInvoiceToolButton, EInvoiceAction);
			ActionList1.SetAction(EInvoice1, EInvoiceAction);
			OpenCustomerAction.ToolTipText = mTypeStringList.Strings[(mIsInvoiceReceivable ? 2: 3)];
			OpenCustomerAction.Text = mTypeStringList.Strings[(mIsInvoiceReceivable ? 2: 3)];
			EInvoiceAction.ToolTipText = mTypeStringList.Strings[4];
			EInvoiceAction.Text = mTypeStringList.Strings[4];
		}

		public override void Initialize() {
			ObjectID lObjectID = null;
			try {
				// Construction order matters. The list state takes the batch list state, and each
				// detail state takes its list state, so those must exist first.
				mInvoiceOrCreditNoteTransactionController = new InvoiceOrCreditNoteTransactionController(this);
				mBatchListState = new InvoiceOrCreditNoteBatchListState(BatchListPanel1, mInvoiceOrCreditNoteTransactionController);
				mInvoiceOrCreditNoteTransactionListState = new InvoiceOrCreditNoteTransactionListState(VInvoiceOrCreditNoteTransactionListFrame1, mInvoiceOrCreditNoteTransactionController, mBatchListState);
				mInvoiceOrCreditNoteTransactionDetailState = new InvoiceOrCreditNoteTransactionDetailState(InvoiceOrCreditNoteTransactionDetailFrame_0, mInvoiceOrCreditNoteTransactionController, mInvoiceOrCreditNoteTransactionListState, true);
				mTransactionSearchListState = new InvoiceOrCreditNoteTransactionSearchListState(VTransactionSearchListFrame1, mInvoiceOrCreditNoteTransactionController);
				mTransactionSearchInvoiceOrCreditNoteTransactionDetailState = new InvoiceOrCreditNoteTransactionDetailState(InvoiceOrCreditNoteTransactionDetailFrame_1, mInvoiceOrCreditNoteTransactionController, mTransactionSearchListState, true);

				// In translation-writing mode both detail states prepare their own texts for
				// translation.
				if (Priravio.Instance().IsWritingTranslation()) {
					mInvoiceOrCreditNoteTransactionDetailState.InitializeTranslation();
					mTransactionSearchInvoiceOrCreditNoteTransactionDetailState.InitializeTranslation();
				}

				// state-management
				mInvoiceOrCreditNoteTransactionController.AddState(mBatchListState);
				mInvoiceOrCreditNoteTransactionController.AddState(mInvoiceOrCreditNoteTransactionListState);
				mInvoiceOrCreditNoteTransactionController.AddState(mInvoiceOrCreditNoteTransactionDetailState);
				mInvoiceOrCreditNoteTransactionController.AddState(mTransactionSearchListState);
				mInvoiceOrCreditNoteTransactionController.AddState(mTransactionSearchInvoiceOrCreditNoteTransactionDetailState);

				mInvoiceOrCreditNoteTransactionListState.SetNavigator(mBatchListState);
				mInvoiceOrCreditNoteTransactionDetailState.SetNavigator(mInvoiceOrCreditNoteTransactionListState);
				mTransactionSearchInvoiceOrCreditNoteTransactionDetailState.SetNavigator(mTransactionSearchListState);

				// These links form two chains. Batch list, transaction list and transaction detail
				// are joined by next and previous; search list and search detail are a second
				// pair. The first three can also jump to the search list, while the search list
				// has no previous link.
				mBatchListState.AddState(StateNavigation.NEXT_STATE, mInvoiceOrCreditNoteTransactionListState);
				mBatchListState.AddState(StateNavigation.SEARCH_STATE, mTransactionSearchListState);

				mInvoiceOrCreditNoteTransactionListState.AddState(StateNavigation.PREVIOUS_STATE, mBatchListState);
				mInvoiceOrCreditNoteTransactionListState.AddState(StateNavigation.NEXT_STATE, mInvoiceOrCreditNoteTransactionDetailState);
				mInvoiceOrCreditNoteTransactionListState.AddState(StateNavigation.SEARCH_STATE, mTransactionSearchListState);

				mInvoiceOrCreditNoteTransactionDetailState.AddState(StateNavigation.PREVIOUS_STATE, mInvoiceOrCreditNoteTransactionListState);
				mInvoiceOrCreditNoteTransactionDetailState.AddState(StateNavigation.SEARCH_STATE, mTransactionSearchListState);

				mTransactionSearchListState.AddState(StateNavigation.NEXT_STATE, mTransactionSearchInvoiceOrCreditNoteTransactionDetailState);

				mTransactionSearchInvoiceOrCreditNoteTransactionDetailState.AddState(StateNavigation.PREVIOUS_STATE, mTransactionSearchListState);

				// Page indices follow the order in which the designer adds tab pages: list 0,
				// detail 1, batch 2, search list 3, search detail 4.
				mInvoiceOrCreditNoteTransactionListState.SetPageIndex(0);
				mInvoiceOrCreditNoteTransactionDetailState.SetPageIndex(1);
				mBatchListState.SetPageIndex(2);
				mTransactionSearchListState.SetPageIndex(3);
				mTransactionSearchInvoiceOrCreditNoteTransactionDetailState.SetPageIndex(4);

				BatchListPanel1.SetState(mBatchListState);
				VInvoiceOrCreditNoteTransactionListFrame1.SetState(mInvoiceOrCreditNoteTransactionListState);
				InvoiceOrCreditNoteTransactionDetailFrame_0.SetState(mInvoiceOrCreditNoteTransactionDetailState);
				InvoiceOrCreditNoteTransactionDetailFrame_1.SetState(mTransactionSearchInvoiceOrCreditNoteTransactionDetailState);

				// A subclass implementing the variant interface runs its own setup and reports
				// whether it is the receivable form. For any other form the flag stays false.
				ITVInvoiceOrCreditNoteTransactionForm lVariantForm = this as ITVInvoiceOrCreditNoteTransactionForm;
				if (lVariantForm != null) {		
					lVariantForm.InitializeInternal();
					mIsInvoiceReceivable = lVariantForm.IsInvoiceReceivable();
				}

				// Every state receives the same receivable flag, so list, detail and search work
				// on the same kind of document.
				mInvoiceOrCreditNoteTransactionListState.SetInvoiceReceivable(mIsInvoiceReceivable);
				mInvoiceOrCreditNoteTransactionDetailState.SetInvoiceReceivable(mIsInvoiceReceivable);
				mInvoiceOrCreditNoteTransactionDetailState.CallFromExtern = false;
				mBatchListState.SetInvoiceReceivable(mIsInvoiceReceivable);
				mTransactionSearchListState.SetInvoiceReceivable(mIsInvoiceReceivable);
				mTransactionSearchInvoiceOrCreditNoteTransactionDetailState.SetInvoiceReceivable(mIsInvoiceReceivable);

				// Set the caption of the Form considering the invoice receivable / invoice payable
				this.Text = mTypeStringList.Strings[mIsInvoiceReceivable ? 0: 1];
			
				// Set Action Text
				OpenCustomerAction.ToolTipText = mTypeStringList.Strings[(mIsInvoiceReceivable ? 2: 3)];
				// Example: on a payable form the flag is false, so the caption is entry 1 and the
				// customer action shows entry 3.
				OpenCustomerAction.Text = mTypeStringList.Strings[(mIsInvoiceReceivable ? 2: 3)];
				ActionList1.SetAction(OpenCustomerToolButton, OpenCustomerAction);
				EInvoiceAction.ToolTipText = mTypeStringList.Strings[4];
				EInvoiceAction.Text = mTypeStringList.Strings[4];
				ActionList1.SetAction(EInvoiceToolButton, EInvoiceAction);

				// With the "show" parameter, the search detail state is switched to display only
				// before any state is entered.
				if (GetParameter() == "show") {
					mTransactionSearchInvoiceOrCreditNoteTransactionDetailState.SetOnlyForDisplay(true);
				}

				mInvoiceOrCreditNoteTransactionController.InitCompanyComboBox(FirmaComboBox);

				VTransactionSearchListFrame1.SetState(mTransactionSearchListState);

				// Initialize Open Item Helper
				mNLAllocationFormHelper.Initialize(mInvoiceOrCreditNoteTransactionController, NLAccountOpenItemAllocationListPanel1, NLAccountOpenItemAllocationDetailPanel1,
					CreditNLAccountOpenItemDetailPanel, DebitNLAccountOpenItemDetailPanel, AllocationAdjustmentDetailPanel1, 5);

				// add VAllocation States to State-Machine..
				mNLAllocationFormHelper.AddAllocationListStateTo(mInvoiceOrCreditNoteTransactionListState);
				// The allocation list state is linked into each of the four list and detail
				// states. The 5 passed to Initialize just above is the page index of
				// NLAllocationListTabSheet, the sixth tab page.
				mNLAllocationFormHelper.AddAllocationListStateTo(mInvoiceOrCreditNoteTransactionDetailState);
				mNLAllocationFormHelper.AddAllocationListStateTo(mTransactionSearchListState);
				mNLAllocationFormHelper.AddAllocationListStateTo(mTransactionSearchInvoiceOrCreditNoteTransactionDetailState);

				mInvoiceOrCreditNoteTransactionController.LoopInitialize();

				// An object ID passed in through TransactionSearchObjectDetails means the form was
				// opened for one known transaction. FromTransactionSearch is queued with
				// BeginInvoke so it runs after Initialize has returned and the form is set up; run as
				// a command, so an unknown transaction is said.
				lObjectID = new ObjectID(TransactionSearchObjectDetails.ObjectID);
				// With "show" the search list loads the one transaction and shows it on the display-only
				// search detail.
				if (!lObjectID.IsEmpty() && GetParameter() == "show") {
					mTransactionSearchListState.SetOidInvoice(lObjectID);
					BeginInvoke(new System.Action(() => mInvoiceOrCreditNoteTransactionController.SetState(mTransactionSearchListState)));
				} else if (!lObjectID.IsEmpty()) {
					mInvoiceOrCreditNoteTransactionListState.SetOidTransaction(lObjectID);
					BeginInvoke(new System.Action(() => mInvoiceOrCreditNoteTransactionController.Run(FromTransactionSearch)));
				}

				// From here on UpdateVActions updates the actions. The flag is set before the
				// start state below is chosen.
				mInitialized = true;

				// GetParameterValue takes the parameter name by reference and returns its value. A
				// non-empty ReferenceNumber opens the search list instead of the detail entry.
				string lReferenceNumber = "ReferenceNumber";
				string lReferenceNumberParameter = mInvoiceOrCreditNoteTransactionController.GetParameterValue(ref lReferenceNumber);
				// The start state is chosen here only when no object ID was passed; otherwise the
				// call queued above picks it. Example: no ID and no reference number gives the
				// main detail state, ready for input.
				if (lObjectID.IsEmpty()) {
					if (string.IsNullOrEmpty(lReferenceNumberParameter)) {
						mInvoiceOrCreditNoteTransactionController.SetState(mInvoiceOrCreditNoteTransactionDetailState);
					} else {
						mInvoiceOrCreditNoteTransactionController.SetState(mTransactionSearchListState);
					}
				}
			
				// In show mode the search detail loses its back link, so the search list cannot be
				// reached from it, and the controller shows only. Any mode other than "import"
				// instead queues a check for open batches, which runs after Initialize returns.
				if (GetParameter() == "show") {
					mTransactionSearchInvoiceOrCreditNoteTransactionDetailState.RemoveState(StateNavigation.PREVIOUS_STATE);
					mInvoiceOrCreditNoteTransactionController.SetOnlyShow(true);
				} else if(GetParameter() != "import") {
					BeginInvoke(new System.Action(CheckForOpenBatches));
				}
			
				// Copy Items from Context Menu(Popup) to PrintButton
				do {
					// Each item is taken out of PrintPopupMenu before it is added to PrintButton, so
					// the count falls to 0 and the loop ends.
					if(PrintPopupMenu.Items.Count == 0) break;
					ToolStripItem lItem = PrintPopupMenu.Items[0];
					PrintPopupMenu.Items.Remove(lItem);
					// Afterwards PrintPopupMenu is empty, and the three print items are reached
					// only through the print button's drop-down.
					PrintButton.DropDownItems.Add(lItem);
				} while(true);
			} finally {
				// The ID is needed only to seed the list or search state. The ?. also covers an
				// exception thrown before the ID was created.
				lObjectID?.Dispose();
			}
		}

		public override void UpdateVActions() {
			// Nothing changes before Initialize has finished or after FormDestroy has cleared the
			// controller.
			if (mInvoiceOrCreditNoteTransactionController != null && mInitialized) {
				FirmaComboBox.Visible = mInvoiceOrCreditNoteTransactionController.IsCompanySelectionEnabled();
				FirmaComboBox.Enabled = mInvoiceOrCreditNoteTransactionController.IsCompanySelectable();

				// StopAction is enabled while the controller reports a running fetch. In that case
				// the else branch below turns the navigation and edit actions off; actions not
				// named there keep their last value.
				StopAction.Enabled = mInvoiceOrCreditNoteTransactionController.IsStopActionEnabled();

				if ((mInvoiceOrCreditNoteTransactionDetailState != null && mInvoiceOrCreditNoteTransactionListState != null)) {
					ChartOfAccountsAction.Enabled = IsChartOfAccountsActionEnabled();
				}

				if (!StopAction.Enabled) {
					// Back and Detail follow the current state's previous and next links. Next and
					// Last are off on the last item, Previous and First on the first.
					SetBack(mInvoiceOrCreditNoteTransactionController.IsStateEnabled(StateNavigation.PREVIOUS_STATE));
					SetDetail(mInvoiceOrCreditNoteTransactionController.IsStateEnabled(StateNavigation.NEXT_STATE));
					SetNext(!mInvoiceOrCreditNoteTransactionController.IsLastItem());
					SetPrevious(!mInvoiceOrCreditNoteTransactionController.IsFirstItem());
					SetLast(!mInvoiceOrCreditNoteTransactionController.IsLastItem());
					SetFirst(!mInvoiceOrCreditNoteTransactionController.IsFirstItem());

					SetSave(mInvoiceOrCreditNoteTransactionController.IsSaveable());
					SetNew(mInvoiceOrCreditNoteTransactionController.IsCreateable());
					SetDelete(mInvoiceOrCreditNoteTransactionController.IsDeleteable());
					SetReload(mInvoiceOrCreditNoteTransactionController.IsReloadable());

					SetPrint(mInvoiceOrCreditNoteTransactionController.IsPrintable());
					// set default print item for button
					if(NetHelpers.HasAction(PrintButton)) {
						// The default item follows the checked print action, tested in the order
						// posting, internal, batch. The handlers check only one, so at most one
						// branch applies.
						if(PrintPostingDocumentAction.Checked == true) {
							PrintButton.DefaultItem = PrintTransactionAction1;
						} else if(PrintInternDocumentAction.Checked == true) {
							PrintButton.DefaultItem = PrintInternDocument1;
						} else if(PrintBatchAction.Checked == true) {
							PrintButton.DefaultItem = PrintBatchAction1;
						}
					}
					// Batch printing is offered only while the batch list is the current state.
					PrintBatchAction.Visible = mBatchListState.IsCurrentState();

					// Archiving needs the licence checked here, a printable state, and a current
					// state other than the batch list.
					ArchiveAction.Enabled = LicenseAndISWInfo.GetLicenseAndISWInfo().IsLicensed("ARFA01") && mInvoiceOrCreditNoteTransactionController.IsPrintable() && !mBatchListState.IsCurrentState();

					SaveUnfinishedAction.Enabled = mInvoiceOrCreditNoteTransactionController.IsSaveable();
					SearchTransactionAction.Enabled = mInvoiceOrCreditNoteTransactionController.IsSearchActionEnabled();

					// Closing without closing the batch needs a valid batch selection whose batch
					// is still open.
					if (mBatchListState.IsValid()) {
						CloseWithoutCloseBatch.Enabled = !mBatchListState.GetSelected().IsClosed;
					} else {
						CloseWithoutCloseBatch.Enabled = false;
					}

					VState lCurrentState = mInvoiceOrCreditNoteTransactionController.GetCurrentState();

					// Opening the customer or supplier record is possible only in one of the two
					// detail states.
					OpenCustomerAction.Enabled = false;
					if ((mInvoiceOrCreditNoteTransactionDetailState == lCurrentState) || (mTransactionSearchInvoiceOrCreditNoteTransactionDetailState == lCurrentState)) {
						OpenCustomerAction.Enabled = true;
					}

					EInvoiceAction.Enabled = false;
					// The eInvoice action is shown only on payable forms. It is enabled only in
					// the main detail state, and only when that state allows it.
					EInvoiceAction.Visible = !mIsInvoiceReceivable;
					if (mInvoiceOrCreditNoteTransactionDetailState == lCurrentState) {
						EInvoiceAction.Enabled = mInvoiceOrCreditNoteTransactionDetailState.IsEInvoiceActionEnabled();
					}
	
            		// ESR					
					bool lESREnabled = false;
					// ESR and Swiss QR input share one flag. It needs a current company, a current
					// detail state that allows ESR, and a company jurisdiction that uses ESR.
					// Example: search detail with ESR allowed but a jurisdiction without ESR
					// leaves both actions off.
					CompanyShort lCompany = mInvoiceOrCreditNoteTransactionController.GetCurrentCompany();
					if (lCompany != null) {
						if(mInvoiceOrCreditNoteTransactionDetailState == lCurrentState) {
							lESREnabled = mInvoiceOrCreditNoteTransactionDetailState.IsESRActionEnabled();
						} else if(mTransactionSearchInvoiceOrCreditNoteTransactionDetailState == lCurrentState) {
							lESREnabled = mTransactionSearchInvoiceOrCreditNoteTransactionDetailState.IsESRActionEnabled();
						}
						BaseWrapper.Jurisdiction lJurisdiction = new BaseWrapper.Jurisdiction(lCompany.Jurisdiction);
						lESREnabled = lESREnabled && lJurisdiction.UsesESR;
					}
					InputESRAction.Enabled = lESREnabled;
					InputSwissQRCodeAction.Enabled = lESREnabled; 

					ReverseTransactionAction.Enabled = mInvoiceOrCreditNoteTransactionController.IsCancellable();

					// Open Item functions
					OpenNLAllocationAction.Enabled = mNLAllocationFormHelper.IsOpenNLAllocationEnabled(mInvoiceOrCreditNoteTransactionController);
					// Both allocation actions are decided by the allocation helper, which owns the
					// allocation pages.
					LoadOpenItemsAction.Enabled = mNLAllocationFormHelper.IsLoadOpenItemsEnabled();

					InputLoopToolButton.Enabled = mInvoiceOrCreditNoteTransactionDetailState.IsCurrentState() || mTransactionSearchInvoiceOrCreditNoteTransactionDetailState.IsCurrentState();
					// The cursor focus loop is offered only in either detail state, and the Extra
					// menu entry follows the toolbar button.
					CursorFocus1.Enabled = InputLoopToolButton.Enabled;

					// Showing archived documents depends on the list state that owns the current
					// state; see IsArchiveEnabled.
					ActionCallArchive.Enabled = IsArchiveEnabled();
					ActionCallNativeArchive.Enabled = IsArchiveEnabled();
				} else {
					SetBack(false);
					SetDetail(false);
					SetNext(false);
					SetPrevious(false);
					SetLast(false);
					SetFirst(false);

					SetSave(false);
					SetNew(false);
					SetDelete(false);
					SetReload(false);

					SaveUnfinishedAction.Enabled = false;
					SearchTransactionAction.Enabled = false;
					CloseWithoutCloseBatch.Enabled = false;
					ReverseTransactionAction.Enabled = false;
					OpenCustomerAction.Enabled = false;
					EInvoiceAction.Enabled = false;
					InputESRAction.Enabled = false;
					InputSwissQRCodeAction.Enabled = false;
					OpenNLAllocationAction.Enabled = false;
					LoadOpenItemsAction.Enabled = false;
					InputLoopToolButton.Enabled = false;
				}
			}
		}

		public override void SetActivePageIndex(int index) {
			// The framework passes the page index that a state was given in Initialize.
			VPageControlWithoutTabs1.ActivePageIndex = index;
		}

		public override VDocumentController GetDocumentController() {
			return mInvoiceOrCreditNoteTransactionController;
		}

		public override void DoPrint() {
			VPrintHelper vPrintHelper = null;

			// Transaction to get Active Tab
			VState lState = GetDocumentController().GetCurrentState();
			// Printing uses the current state's print helper. With no current state or no helper,
			// nothing is printed.
			if (lState != null) {
				vPrintHelper = lState.GetPrintHelper();
				if (vPrintHelper != null) {
					// Force report layout to pdf dialog to preview
					vPrintHelper.ChangeReportExportFormat(ReportExportFormatEnum.REF_PDF, vPrintHelper.GetShow());
					base.DoPrint();
				}
			}
		}

		public void FromTransactionSearch() {
			// Runs from the call queued in Initialize after SetOidTransaction. The list state is
			// reset and loads its batch from the booking, and then the main detail state becomes
			// current.
			mInvoiceOrCreditNoteTransactionListState.Initialize();
			mInvoiceOrCreditNoteTransactionListState.InitializeBatchFromBooking();
			mInvoiceOrCreditNoteTransactionController.SetState(mInvoiceOrCreditNoteTransactionDetailState);
		}

		public override void HandleKeyPressed(object sender, KeyPressEventArgs e) {
			// base-Ereignis-Handler
			base.HandleKeyPressed(sender, e);

			// The flag comes from HandleKeyDown for the Add key. The matching key press is marked
			// handled, so its character does not reach the focused control, and the current state
			// gets the add-key event instead.
			if (mDiscardKey) {
				VState lState = GetDocumentController().GetCurrentState();
				e.Handled = true;

				if (lState != null) {
					lState.NotifyState(StateEvents.VK_ADD_KEY_PRESSED_EVENT);
				}

				// Clearing the flag limits the swallowing to this one key press.
				mDiscardKey = false;
			}
		}

		/// <summary>
		/// Callback to capture KeyEvents on the Form
		/// </summary>     
		public override void HandleKeyDown(object Sender, KeyEventArgs e) {	
			// base-Ereignis-Handler
			base.HandleKeyDown(Sender, e);

			// This only marks the key; the work is done in HandleKeyPressed, which follows KeyDown
			// for a character key.
			if(e.KeyCode == Keys.Add) {
				mDiscardKey = true;
			} else if(e.KeyCode == Keys.Return || e.KeyCode == Keys.Right) {
				// For Return or Right, the controller is told whether the focus is inside a grid
				// cell editor.
				bool lOpenItemFocus = NetHelpers.GetFocusedControlUC(this) is DataGridViewTextBoxEditingControl;
				mInvoiceOrCreditNoteTransactionController.SetEnterPressed(lOpenItemFocus);
			} else if(e.KeyCode == Keys.F12) {	// print ID-Code
				// F12 prints the sequence number of the object in whichever detail state is
				// current. In any other state the empty string is passed on.
				string lSequenceNumberId = "";
				if (mInvoiceOrCreditNoteTransactionDetailState == GetDocumentController().GetCurrentState()) {
					lSequenceNumberId = mInvoiceOrCreditNoteTransactionDetailState.GetBo().GetSequenceNumber();
				} else if (mTransactionSearchInvoiceOrCreditNoteTransactionDetailState == GetDocumentController().GetCurrentState()) {
					lSequenceNumberId = mTransactionSearchInvoiceOrCreditNoteTransactionDetailState.GetBo().GetSequenceNumber();
				}
				Jump.PrintBarcode(lSequenceNumberId);
			}
		}

		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing) {
			// Managed parts are disposed only on the disposing path. base.Dispose runs on both
			// paths, and on the first one the finally block runs it even if a dispose throws.
			if(disposing) {
				try {
					if(mTypeStringList != null)
						mTypeStringList.Dispose();
					if(components != null)
						components.Dispose();
				} finally {
					base.Dispose(true);
				}
			} else {
				base.Dispose(false);
			}
		}

		protected bool ShowOpenBatchDialog() {
			TTntStringList lTransactionStrings = null;

			// Asks a yes or no question with the first entry of the shared transaction string list
			// and returns true only for Yes.
			lTransactionStrings = VTranslatableStringListManager.GetManager().GetTransactionStringList();
			DialogResult lResult = TVMessageDialog.MessageDlg(lTransactionStrings.Strings[0], 
				MessageBoxIcon.Question, 
				MessageBoxButtons.YesNo, 0);

			return lResult == DialogResult.Yes;
		}

		protected bool IsChartOfAccountsActionEnabled() {
			// Only the two detail states offer the chart of accounts lookup; in any other state
			// the result is false.
			if (mInvoiceOrCreditNoteTransactionDetailState.IsCurrentState()) {
				return mInvoiceOrCreditNoteTransactionDetailState.IsChartOfAccountsActionEnabled();
			} else if (mTransactionSearchInvoiceOrCreditNoteTransactionDetailState.IsCurrentState()) {
				return mTransactionSearchInvoiceOrCreditNoteTransactionDetailState.IsChartOfAccountsActionEnabled();
			} else {
				return false;
			}
		}

		private bool IsArchiveEnabled() {
			VState lState = mInvoiceOrCreditNoteTransactionController.GetCurrentState();
			// Each pair asks its list state: main list and main detail ask the transaction list,
			// search list and search detail ask the search list. Any other state, such as the
			// batch list, gives false.
			if (mInvoiceOrCreditNoteTransactionDetailState == lState || mInvoiceOrCreditNoteTransactionListState == lState) {
				return mInvoiceOrCreditNoteTransactionListState.IsArchiveEnabled();
			} else if (mTransactionSearchInvoiceOrCreditNoteTransactionDetailState == lState || mTransactionSearchListState == lState) {
				return mTransactionSearchListState.IsArchiveEnabled();
			} else {
				return false;
			}
		}

		#region Eventhandling
		private void FormDestroy(object Sender, FormClosedEventArgs e) {
			(mNLAllocationFormHelper as IDisposable)?.Dispose();
			mInvoiceOrCreditNoteTransactionDetailState?.Dispose();
			mInvoiceOrCreditNoteTransactionListState?.Dispose();
			mTransactionSearchListState?.Dispose();
			mTransactionSearchInvoiceOrCreditNoteTransactionDetailState?.Dispose();
			mInvoiceOrCreditNoteTransactionController?.Dispose();
			mInvoiceOrCreditNoteTransactionController = null;
		}

		private void FormCloseQuery(object Sender, FormClosingEventArgs e) {
			// The controller's OnClose decides first. If it agrees and the current state is not
			// the batch list, OnClose is called again and its answer replaces the first. The batch
			// list's OnClose must agree as well.
			bool lCanClose = mInvoiceOrCreditNoteTransactionController.OnClose();

			if (lCanClose && (mInvoiceOrCreditNoteTransactionController.GetCurrentState() != mBatchListState)) {
				lCanClose = mInvoiceOrCreditNoteTransactionController.OnClose();
			}

			lCanClose &= mBatchListState.OnClose();

			// The close-without-batch flag is cleared whether or not the close goes ahead, so it
			// applies to one close attempt only.
			mBatchListState.SetCloseWithoutCloseBatch(false);

			// The close is cancelled when any of the checks above refused.
			e.Cancel = !lCanClose;
		}

		private void InvoiceLoopTransactionTypeActionExecute(object Sender, System.EventArgs e) {
			// The six input loop handlers act like radio buttons. The controller moves the loop to
			// its field, and only the chosen action stays checked, which marks it both in the
			// toolbar drop-down and in the Extra menu. The checks change even when the controller
			// is already gone.
			if (mInvoiceOrCreditNoteTransactionController != null) {
				mInvoiceOrCreditNoteTransactionController.LoopTransactionType();
			}

			InvoiceLoopTransactionTypeAction.Checked = true;
			InvoiceLoopTransactionDateAction.Checked = false;
			InvoiceLoopDocumentTypeAction.Checked = false;
			InvoiceLoopPAAction.Checked = false;
			InvoiceLoopDocumentDateAction.Checked = false;
			InvoiceLoopReferenceNumberAction.Checked = false;
		}

		private void InvoiceLoopReferenceNumberActionExecute(object Sender, System.EventArgs e) {
			// Same pattern as the other loop handlers, for the reference number field.
			if (mInvoiceOrCreditNoteTransactionController != null) {
				mInvoiceOrCreditNoteTransactionController.LoopReferenceNumber();
			}

			InvoiceLoopReferenceNumberAction.Checked = true;
			InvoiceLoopDocumentDateAction.Checked = false;
			InvoiceLoopTransactionDateAction.Checked = false;
			InvoiceLoopDocumentTypeAction.Checked = false;
			InvoiceLoopPAAction.Checked = false;
			InvoiceLoopTransactionTypeAction.Checked = false;
		}

		private void InvoiceLoopDocumentDateActionExecute(object Sender, System.EventArgs e) {
			// Same pattern, for the document date field.
			if (mInvoiceOrCreditNoteTransactionController != null) {
				mInvoiceOrCreditNoteTransactionController.LoopDocumentDate();
			}

			InvoiceLoopDocumentDateAction.Checked = true;
			InvoiceLoopTransactionDateAction.Checked = false;
			InvoiceLoopDocumentTypeAction.Checked = false;
			InvoiceLoopPAAction.Checked = false;
			InvoiceLoopReferenceNumberAction.Checked = false;
			InvoiceLoopTransactionTypeAction.Checked = false;
		}

		private void InvoiceLoopTransactionDateActionExecute(object Sender, System.EventArgs e) {
			// Same pattern, for the transaction date field.
			if (mInvoiceOrCreditNoteTransactionController != null) {
				mInvoiceOrCreditNoteTransactionController.LoopTransactionDate();
			}

			InvoiceLoopTransactionDateAction.Checked = true;
			InvoiceLoopDocumentTypeAction.Checked = false;
			InvoiceLoopPAAction.Checked = false;
			InvoiceLoopDocumentDateAction.Checked = false;
			InvoiceLoopReferenceNumberAction.Checked = false;
			InvoiceLoopTransactionTypeAction.Checked = false;
		}

		private void ArchiveActionExecute(object Sender, System.EventArgs e) {
			VPrintHelper vPrintHelper = null;

			// Transaction to get Active Tab
			VState lState = GetDocumentController().GetCurrentState();
			// Works like DoPrint, but forces the archive export format and prints through the
			// controller, without base.DoPrint. Nothing happens without a current state or print
			// helper.
			if (lState != null) {
				vPrintHelper = lState.GetPrintHelper();
				if (vPrintHelper != null) {
					// Force report layout to native archive dialog to preview
					vPrintHelper.ChangeReportExportFormat(ReportExportFormatEnum.REF_ARCHIVE, vPrintHelper.GetShow());
					GetDocumentController().Print();
				}
			}
		}

		private void PrintInternDocumentActionExecute(object Sender, System.EventArgs e) {
			// The checked action becomes the print button's default in UpdateVActions. The
			// internal document type reaches all five states before printing.
			PrintInternDocumentAction.Checked = true;
			PrintPostingDocumentAction.Checked = false;
			PrintBatchAction.Checked = false;

			mBatchListState.SetPrintType(PrintDocumentTypeEnum.PDT_INTERN);
			mInvoiceOrCreditNoteTransactionListState.SetPrintType(PrintDocumentTypeEnum.PDT_INTERN);
			mInvoiceOrCreditNoteTransactionDetailState.SetPrintType(PrintDocumentTypeEnum.PDT_INTERN);
			mTransactionSearchInvoiceOrCreditNoteTransactionDetailState.SetPrintType(PrintDocumentTypeEnum.PDT_INTERN);
			mTransactionSearchListState.SetPrintType(PrintDocumentTypeEnum.PDT_INTERN);

			DoPrint();
		}

		private void PrintBatchActionExecute(object Sender, System.EventArgs e) {
			// The batch type is set only on the batch list state, the only state where this action
			// is visible.
			PrintBatchAction.Checked = true;
			PrintPostingDocumentAction.Checked = false;
			PrintInternDocumentAction.Checked = false;

			mBatchListState.SetPrintType(PrintDocumentTypeEnum.PDT_BATCH);

			DoPrint();
		}

		private void PrintPostingDocumentActionExecute(object Sender, System.EventArgs e) {
			PrintPostingDocumentAction.Checked = true;
			PrintInternDocumentAction.Checked = false;
			PrintBatchAction.Checked = false;

			mBatchListState.SetPrintType(PrintDocumentTypeEnum.PDT_POSTINGS);
			mInvoiceOrCreditNoteTransactionListState.SetPrintType(PrintDocumentTypeEnum.PDT_POSTINGS);
			mInvoiceOrCreditNoteTransactionDetailState.SetPrintType(PrintDocumentTypeEnum.PDT_POSTINGS);
			mTransactionSearchInvoiceOrCreditNoteTransactionDetailState.SetPrintType(PrintDocumentTypeEnum.PDT_POSTINGS);
			mTransactionSearchListState.SetPrintType(PrintDocumentTypeEnum.PDT_POSTINGS);

			DoPrint();
		}

		private void ActionCallNativeArchiveExecute(object Sender, System.EventArgs e) {
			// Passes its sender on, so ActionCallArchiveExecute sees ActionCallNativeArchive and
			// uses the standard archive.
			ActionCallArchiveExecute(Sender, e);
		}

		private void ActionCallArchiveExecute(object Sender, System.EventArgs e) {
			// The native archive is used when the sender is the native archive action or its tool
			// button; any other sender gets the other archive.
			bool lUseNative = (Sender as Burkovsky.Controls.TTntAction) == ActionCallNativeArchive || (Sender as ToolStripButton) == ToolButtonCallNativeArchive;

			VState lState = null;

			lState = mInvoiceOrCreditNoteTransactionController.GetCurrentState();
			// Each detail state hands the call to its list state, which owns the archive call. In
			// the batch list nothing happens.
			if (mInvoiceOrCreditNoteTransactionDetailState == lState) {
				mInvoiceOrCreditNoteTransactionListState.CallArchive(lUseNative);
			} else if (mTransactionSearchInvoiceOrCreditNoteTransactionDetailState == lState) {
				mTransactionSearchListState.CallArchive(lUseNative);
			} else if (mInvoiceOrCreditNoteTransactionListState == lState) {
				mInvoiceOrCreditNoteTransactionListState.CallArchive(lUseNative);
			} else if (mTransactionSearchListState == lState) {
				mTransactionSearchListState.CallArchive(lUseNative);
			}
		}

		private void InvoiceLoopDocumentTypeActionExecute(object Sender, System.EventArgs e) {
			if (mInvoiceOrCreditNoteTransactionController != null) {
				mInvoiceOrCreditNoteTransactionController.LoopDocumentType();
			}

			InvoiceLoopDocumentTypeAction.Checked = true;
			InvoiceLoopPAAction.Checked = false;
			InvoiceLoopTransactionDateAction.Checked = false;
			InvoiceLoopDocumentDateAction.Checked = false;
			InvoiceLoopReferenceNumberAction.Checked = false;
			InvoiceLoopTransactionTypeAction.Checked = false;
		}

		private void InvoiceLoopPAActionExecute(object Sender, System.EventArgs e) {
			if (mInvoiceOrCreditNoteTransactionController != null) {
				// Same loop pattern as above, for the customer or supplier field.
				mInvoiceOrCreditNoteTransactionController.LoopPAccount();
			}

			InvoiceLoopDocumentTypeAction.Checked = false;
			InvoiceLoopPAAction.Checked = true;
			InvoiceLoopTransactionDateAction.Checked = false;
			InvoiceLoopDocumentDateAction.Checked = false;
			InvoiceLoopReferenceNumberAction.Checked = false;
			InvoiceLoopTransactionTypeAction.Checked = false;
		}

		private void LoadOpenItemsActionExecute(object Sender, System.EventArgs e) {
			// The helper is created in the constructor, so it is missing only in design mode.
			if (mNLAllocationFormHelper != null) {
				mNLAllocationFormHelper.LoadOpenItems();
			}
		}

		private void OpenNLAllocationActionExecute(object Sender, System.EventArgs e) {
			if (mNLAllocationFormHelper != null) {
				mNLAllocationFormHelper.OpenNLAllocation();
			}
		}

		private void InputESRActionExecute(object Sender, System.EventArgs e) {
			VState lState = null;

			lState = mInvoiceOrCreditNoteTransactionController.GetCurrentState();
			// ESR input goes to whichever detail state is current; other states ignore it.
			if (mInvoiceOrCreditNoteTransactionDetailState == lState) {
				mInvoiceOrCreditNoteTransactionDetailState.InputESRActionExecute();
			} else if (mTransactionSearchInvoiceOrCreditNoteTransactionDetailState == lState) {
				mTransactionSearchInvoiceOrCreditNoteTransactionDetailState.InputESRActionExecute();
			}
		}

		private void InputSwissQRCodeActionExecute(object Sender, System.EventArgs e) {
			VState lState = null;

			lState = mInvoiceOrCreditNoteTransactionController.GetCurrentState();
			// Same routing as ESR input: only a current detail state handles the Swiss QR code
			// input.
			if (mInvoiceOrCreditNoteTransactionDetailState == lState) {
				mInvoiceOrCreditNoteTransactionDetailState.InputSwissQRCodeActionExecute();
			} else if (mTransactionSearchInvoiceOrCreditNoteTransactionDetailState == lState) {
				mTransactionSearchInvoiceOrCreditNoteTransactionDetailState.InputSwissQRCodeActionExecute();
			}
		}

		private void ChartOfAccountsActionExecute(object sender, EventArgs e) {
			VState lState = null;

			lState = mInvoiceOrCreditNoteTransactionController.GetCurrentState();
			// The chart of accounts lookup opens from whichever detail state is current.
			if (mInvoiceOrCreditNoteTransactionDetailState == lState) {
				mInvoiceOrCreditNoteTransactionDetailState.ShowChartOfAccountsObjectDetails();
			} else if (mTransactionSearchInvoiceOrCreditNoteTransactionDetailState == lState) {
				mTransactionSearchInvoiceOrCreditNoteTransactionDetailState.ShowChartOfAccountsObjectDetails();
			}
		}

		private void OpenCustomerActionExecute(object sender, EventArgs e) {
			VState lState = null;

			lState = mInvoiceOrCreditNoteTransactionController.GetCurrentState();
			// The customer or supplier record opens from whichever detail state is current.
			if ((mInvoiceOrCreditNoteTransactionDetailState == lState)) {
				mInvoiceOrCreditNoteTransactionDetailState.ShowPersonalAccObjectDetails();
			} else if ((mTransactionSearchInvoiceOrCreditNoteTransactionDetailState == lState)) {
				mTransactionSearchInvoiceOrCreditNoteTransactionDetailState.ShowPersonalAccObjectDetails();
			}
		}

		private void EInvoiceActionExecute(object sender, EventArgs e) {
			VState lState = null;

			lState = mInvoiceOrCreditNoteTransactionController.GetCurrentState();
			// eInvoice handling exists only in the main detail state, not in the search detail.
			if ((mInvoiceOrCreditNoteTransactionDetailState == lState)) {
				mInvoiceOrCreditNoteTransactionDetailState.EInvoiceActionExecute();
			}
		}

		private void ReverseTransactionActionExecute(object sender, EventArgs e) {
			// UpdateVActions enables this action only when the controller reports the current item
			// as cancellable.
			mInvoiceOrCreditNoteTransactionController.Cancel();
		}

		private void CloseWithoutCloseBatchExecute(object sender, EventArgs e) {
			// The flag is set before Close, so it is in place when FormClosing runs FormCloseQuery
			// and the batch list's OnClose. FormCloseQuery clears it afterwards.
			mBatchListState.SetCloseWithoutCloseBatch(true);
			this.Close();
		}

		private void SearchTransactionActionExecute(object sender, EventArgs e) {
			// Uses the inherited search, as the search tool button and menu item do.
			DoSearch();
		}

		private void SaveUnfinishedActionExecute(object sender, EventArgs e) {
			// Saves the current entry through the controller as unfinished. The action is enabled
			// only while the controller reports something saveable.
			mInvoiceOrCreditNoteTransactionController.SaveUnfinished();
		}

		private void StopActionExecute(object sender, EventArgs e) {
			// Asks the controller to stop the running fetch. UpdateVActions enables this action
			// only while a fetch is running.
			mInvoiceOrCreditNoteTransactionController.StopCallback();
		}

		#endregion

		private void TVInvoiceOrCreditNoteTransactionForm_Load(object sender, EventArgs e) {
			// In the designer the form skips the MDI setup and action binding.
			if (this.DesignMode || NetHelpers.Designing()) return;
			// we are MDI foreground!
			this.MdiParent = Application.OpenForms[0];

			// Set Form icon as Icon of MDI Parent
			this.Icon = Application.OpenForms[0].Icon;

			TTntActionList lMainMenu = null;
			// The first open form is taken as the main window, and its action list is found
			// through its SaveAction.
			Burkovsky.Controls.TTntAction lMainMenuAction = NetHelpers.FindActionByName(Application.OpenForms[0], "SaveAction");
			if (lMainMenuAction != null)
				lMainMenu = lMainMenuAction.ActionList;

			// Toolbar Caption-Switch / Toolbar Caption user defined button Actions
			lMainMenu.SetAction(SaveButton, NetHelpers.FindActionByName(Application.OpenForms[0], "SaveAction"));
			// The shared toolbar buttons are bound by name to the main window's actions, so Back,
			// Detail, New, Delete, Print, navigation and Reload run its commands. Up maps to
			// PreviousAction and Down to NextAction.
			lMainMenu.SetAction(this.BackToolButton, NetHelpers.FindActionByName(Application.OpenForms[0], "BackAction"));
			lMainMenu.SetAction(this.DetailToolButton, NetHelpers.FindActionByName(Application.OpenForms[0], "DetailAction"));
			lMainMenu.SetAction(this.NewButton, NetHelpers.FindActionByName(Application.OpenForms[0], "NewAction"));
			lMainMenu.SetAction(this.DeleteButton, NetHelpers.FindActionByName(Application.OpenForms[0], "DeleteAction"));
			lMainMenu.SetAction(this.PrintButton, NetHelpers.FindActionByName(Application.OpenForms[0], "PrintAction"));
			lMainMenu.SetAction(this.FirstToolButton, NetHelpers.FindActionByName(Application.OpenForms[0], "FirstAction"));
			lMainMenu.SetAction(this.UpToolButton, NetHelpers.FindActionByName(Application.OpenForms[0], "PreviousAction"));
			lMainMenu.SetAction(this.DownToolButton, NetHelpers.FindActionByName(Application.OpenForms[0], "NextAction"));
			lMainMenu.SetAction(this.LastToolButton, NetHelpers.FindActionByName(Application.OpenForms[0], "LastAction"));
			lMainMenu.SetAction(this.ReloadToolButton, NetHelpers.FindActionByName(Application.OpenForms[0], "ReloadAction"));
		}

		private void Translator_OnStartTranslate(object sender, string Module) {
			// Have to copy MenuItems from Designer (Translator does not translate those by default)
			InputLoopToolButton.Text = Loop1.Text;
			// The translated Loop1 text is copied to the toolbar button and the Extra menu entry,
			// which the translator does not cover.
			InputLoopToolButton.ToolTipText = Loop1.Text;
			InputLoopToolButton.DropDown.AllowMerge = true;
			InputLoopPopupMenu.AllowMerge = true;
			// After the two assignments below, the toolbar button and CursorFocus1 share
			// InputLoopPopupMenu as their drop-down. Its Loop1 entry holds the six loop items, and
			// the shared menu replaces CursorFocus1's own items from the designer.
			CursorFocus1.Text = Loop1.Text;
			// - PopupMenu Input Loop
			InputLoopToolButton.DropDown = InputLoopPopupMenu;
			// - Context Menu "Support loop through cursor focus"
			CursorFocus1.DropDown = InputLoopToolButton.DropDown;
		}
	}
}
