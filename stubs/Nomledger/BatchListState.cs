// Replacement of the Nomledger library for this module: the list of the batches of the current company for the ledger the
// module's filter names. A new batch is kept unsaved until its first transaction is saved; the batch worked in is closed when the
// document closes, unless the user closes without closing the batch.
using System.Collections.Generic;
using System.Windows.Forms;
using BaseWrapper;
using NomledgerWrapper;
using VarCom10;

namespace Nomledger {
	public partial class BatchListState : VListState<Batch, EmptyData> {
		private const int NUMBER = 0, DESCRIPTION = 1, DATE = 2, COUNT = 3, TOTAL = 4, CLOSED = 5, USER = 6;
		private readonly TVBatchListPanel mPanel;
		private bool mCloseWithoutCloseBatch;
		private Batch mBatchToClose;
		private Batch mUnsaved;
		private PrintDocumentTypeEnum mPrintType = PrintDocumentTypeEnum.PDT_POSTINGS;

		protected BatchListState(TVBatchListPanel panel, VDocumentController controller) : base(controller, panel.Grid) {
			mPanel = panel;
			Form document = controller.GetDocument();
			if (document != null) document.FormClosed += (s, e) => CloseBatch();
		}

		/// <summary>Which batches the list shows (the module gives the receivable or payable filter).</summary>
		public virtual void GetBatchFilter(ref BatchFilter filter) { filter = new BatchFilter(); }
		public virtual string GetGridSettingsID() { return "Batch"; }

		private BatchFilter GetFilter() {
			BatchFilter filter = null;
			GetBatchFilter(ref filter);
			return filter;
		}

		private string CompanyId() {
			FrameworkWrapper.CompanyShort company = mDocumentController.GetCurrentCompany();
			return company == null ? "" : (string)company.ObjectID;
		}

		public override List<Batch> GetBos() {
			using (BatchFilter filter = GetFilter()) return Batch.GetBatches(CompanyId(), filter);
		}

		/// <summary>The ledger changed to the receivables: the list is fetched anew on its next use.</summary>
		public void SetIsInvoiceReceivable() {
			ClearBos();
			mBos = null;
		}

		/// <summary>Lists the batches anew (their counts and totals change) and keeps the selected one; an unsaved one is also the new
		/// batch an empty list gets.</summary>
		public override void Initialize() {
			Batch selected = IsValid() ? mBos[mPos] : null;
			mGrid.Name = GetGridSettingsID();
			using (BatchFilter filter = GetFilter()) mPanel.BatchListLabel.Text = filter.IsReceivable ? "Batches of invoices receivable" : "Batches of invoices payable";
			mUnsaved = selected != null && selected.IsNew() ? selected : null;
			Load();
			mUnsaved = null;
			if (selected != null) Select(selected);
			UpdateActions();
		}

		public override object GetSelectedObject() { return GetSelected(); }

		public override void FillData() {
			Batch batch = mBos[mPos];
			mGrid.SetCellValue(NUMBER, mPos, batch.IsNew() ? "" : batch.GetNumber().ToString());
			mGrid.SetCellValue(DESCRIPTION, mPos, batch.GetDescription());
			mGrid.SetCellValue(DATE, mPos, batch.GetDate());
			mGrid.SetCellValue(COUNT, mPos, batch.GetTransactionCount());
			mGrid.SetCellValue(TOTAL, mPos, batch.GetTotal());
			mGrid.SetCellValue(CLOSED, mPos, batch.IsClosed);
			mGrid.SetCellValue(USER, mPos, batch.Data.Get("UserId"));
		}

		public override void GridGetFormat(int col, int row, ref VFormatType format, ref int decimalPlaces) {
			format = col == DATE ? VFormatType.F_DATE : col == TOTAL ? VFormatType.F_DECIMAL : col == CLOSED ? VFormatType.F_BOOLEAN : VFormatType.F_NONE;
			decimalPlaces = 2;
		}

		/// <summary>The description of a batch can be changed in the grid.</summary>
		public override bool GridIsCellEditable(int col, int row) { return col == DESCRIPTION && IsValid(row); }

		/// <summary>An edited description is stored with its batch.</summary>
		public virtual void GridCellValidated(object dummy, DataGridViewCellEventArgs e) {
			if (e.ColumnIndex != DESCRIPTION || !IsValid(e.RowIndex)) return;
			Batch batch = mBos[e.RowIndex];
			string text = mGrid.GetCellValueAsString(DESCRIPTION, e.RowIndex);
			if (text == batch.GetDescription()) return;
			batch.SetDescription(text);
			if (!batch.IsNew()) mDocumentController.Run(batch.Save);
			mChanged = true;
		}

		public override bool IsCreateable() { return true; }
		public override bool IsDeleteable() { return IsValid() && !mBos[mPos].IsNew() && !mBos[mPos].HasTransactions(); }

		/// <summary>A new open batch of today for the company and ledger, selected (stored with its first transaction).</summary>
		public override void Create() {
			if (mBos == null) Load();
			using (BatchFilter filter = GetFilter()) Add(mUnsaved ?? Batch.Create(CompanyId(), filter.IsReceivable));
		}

		public override void Delete() {
			if (!IsDeleteable()) return;
			mBos[mPos].Delete();
			RemovePos(mPos);
		}

		/// <summary>Adds the batch and selects it; the actions follow the new row (also when the update of the actions asked for it).</summary>
		private void Add(Batch batch) {
			if (mBos.Count > 0) mGrid.AppendRow(true);
			mBos.Add(batch);
			mPos = mBos.Count - 1;
			using (new Guard(mDocumentController)) FillData();
			SelectPos(mPos);
			mDocumentController.UpdateActions();
		}

		/// <summary>Selects the batch (found by its id; an unsaved one is added again).</summary>
		private void Select(Batch batch) {
			int index = batch.IsNew() ? mBos.IndexOf(batch) : mBos.FindIndex(b => b.Id == batch.Id);
			if (index >= 0) SelectPos(index);
			else Add(batch);
		}

		/// <summary>Selects the stored batch with the id (a booking's batch).</summary>
		public void SelectBatch(string oid) {
			if (mBos == null) Load();
			Batch batch = Batch.GetBatch(oid);
			if (batch != null) Select(batch);
		}

		/// <summary>Whether the company has batches of this ledger that are not closed.</summary>
		public bool HasOpenBatches() { return GetBos().Exists(b => !b.IsClosed); }

		/// <summary>Puts the cursor on the first stored batch of the list that is not closed (none: the selection stays).</summary>
		public void SelectOpenBatch() {
			if (mBos == null) Load();
			int index = mBos.FindIndex(b => !b.IsNew() && !b.IsClosed);
			if (index >= 0) SelectPos(index);
			mDocumentController.UpdateActions();
		}

		public void SetCloseWithoutCloseBatch(bool closeWithoutCloseBatch) { mCloseWithoutCloseBatch = closeWithoutCloseBatch; }

		/// <summary>Notes the batch to close with the document: the selected stored open one, unless closing without closing it.</summary>
		public override bool OnClose() {
			Batch batch = IsValid() ? mBos[mPos] : null;
			mBatchToClose = !mCloseWithoutCloseBatch && batch != null && !batch.IsNew() && !batch.IsClosed ? batch : null;
			return true;
		}

		private void CloseBatch() {
			if (mBatchToClose == null) return;
			mBatchToClose.IsClosed = true;
			mBatchToClose.Save();
			mBatchToClose = null;
		}

		/// <summary>The company changed: batches of another company are dropped (fetched anew on the next use).</summary>
		public override void NotifyState(int @event) {
			if (@event != (int)StateEvents.CHECKCOMPANY_EVENT || mBos == null || mBos.TrueForAll(b => b.GetCompanyId() == CompanyId())) return;
			ClearBos();
			mBos = null;
		}

		public override void CompanySelectionChanged(int index) {
			ClearBos();
			mBos = null;
			Initialize();
		}

		public void SetPrintType(PrintDocumentTypeEnum printType) { mPrintType = printType; }
		public override bool IsPrintable() { return IsValid() && !mBos[mPos].IsNew(); }
		public override BaseWrapper.VPrintCallback GetPrintCallback() {
			BaseWrapper.VPrintCallback callback = mBos[mPos].Print(mPrintHelper.GetReportExportFormat());
			callback.DocumentType = mPrintType.ToString();
			return callback;
		}
	}
}
