using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace VNLAccountOpenItem {
	public partial class BaseTransactionListState<TBo, TBoWithBatchTotals, TCallback, TFrame> : VarCom10.VState {
		public BaseTransactionListState(VarCom10.VDocumentController controller, TFrame frame) : base(controller) { }
		public virtual string GetId() { return default; }
		public virtual void FillData() { }
		public virtual TCallback GetCallback() { return default; }
		public virtual void UpdateActions() { }
		public virtual void GridGetFormat(int col, int row, ref VarCom10.VState.VFormatType Format, ref int DecimalPlaces) { }
		public virtual void EndLocaleUpdate() { }
		public virtual BaseWrapper.VPrintCallback GetPrintCallback() { return default; }
		public virtual bool IsPrintable() { return default; }
		public virtual void Save() { }
		public virtual void Initialize() { }
		public virtual List<TBo> GetBos() { return default; }
		public virtual void DeleteImpl() { }
		public virtual void RepostImpl(NomledgerWrapper.CancelData cancelData) { }
		public virtual void UpdateTotals(TBoWithBatchTotals totals) { }
		public virtual void UpdateTotals(TBo transaction) { }
		public virtual string GetOidOfBatchFromBooking() { return default; }
		public void Cancel() { }
		public void SetPageIndex(int a0) { }
		public void InitializeBatchFromBooking() { }
		public void CallArchive(bool a0) { }
		public void StopCallback() { }
		public bool IsStopActionEnabled() { return default; }
		public static string STATE_ID { get; set; }
		public bool IsValid() { return default; }
		public bool IsValid(int a0) { return default; }
		public TBo GetSelected() { return default; }
		public int mPos { get; set; }
		public NomledgerWrapper.FinancialYear GetFinancialYearByOid(ref string oid) { return default; }
		public bool IsCreateable() { return default; }
		public bool IsDeleteable() { return default; }
		public bool IsCancellable() { return default; }
		public bool mIsInvoiceReceivable { get; set; }
		public NomledgerWrapper.PrintDocumentTypeEnum mPrintType { get; set; }
		public bool mCancelSave { get; set; }
		public void EnableSave() { }
		public void CheckCompany() { }
		public void Load() { }
		public void RetrieveData() { }
		public TBo GetPos(int a0) { return default; }
		public TFrame mFrame;
		public NomledgerDialogs.TVSelectCancelDateForm GetSelectCancelDate() { return default; }
		public NomledgerHelpers.VAccountingStateHelper mAccountingStateHelper;
		public NomledgerHelpers.VAccountingStateHelper mStateHelper;
		public List<TBoWithBatchTotals> mBos;
		public VarCom10.VDataSource<TBoWithBatchTotals> mDataSource;
		public VarCom10.VStateGrid mGrid;
		public BaseWrapper.ObjectID mOidTransaction;
		public VPersonalAccStringLists.PATypeStringList mPATypeStringList;
		public VarCom10.VPrintHelper mPrintHelper;
		public FrameworkWrapper.TTntStringList mStringList;
		public VPersonalAccStringLists.InvoiceTransactionTypeStringList mInvoiceTransactionTypeStringList;
		public VarCom10.TVForm mSemiramisJumpDialog;
		public VarCom10.VListController GetController() { return default; }
	}
}
