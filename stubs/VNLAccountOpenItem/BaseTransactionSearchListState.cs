using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace VNLAccountOpenItem {
	public partial class BaseTransactionSearchListState<TBo, TBoWithBatchTotals, TCallback, TFrame> : VarCom10.VListState<TBo, NomledgerComponents.SumTotals> {
		public BaseTransactionSearchListState(VarCom10.VDocumentController controller, TFrame frame) : base(controller) { }
		public virtual string GetId() { return default; }
		public virtual TCallback GetCallback() { return default; }
		public virtual void FillData() { }
		public virtual void UpdateActions() { }
		public virtual void GridGetFormat(int col, int row, ref VarCom10.VState.VFormatType Format, ref int DecimalPlaces) { }
		public virtual void EndLocaleUpdate() { }
		public virtual void Save() { }
		public virtual void SaveImpl() { }
		public virtual void DeleteImpl() { }
		public virtual bool CheckCompany() { return default; }
		public virtual void UpdateTotals(TBoWithBatchTotals data) { }
		public virtual void UpdateTotals(TBo data) { }
		public virtual BaseWrapper.VPrintCallback GetPrintCallback() { return default; }
		public virtual bool IsPrintable() { return default; }
		public virtual void Initialize() { }
		public virtual void TranslationStarted() { }
		public void Cancel() { }
		public void NextState(int a0) { }
		public void Delete() { }
		public void Create() { }
		public void StopCallback() { }
		public void Reload() { }
		public static string STATE_ID { get; set; }
		public VPersonalAccountDialogs.TVSelectPersonalAccountForm mPersonalAccountSelectionDialog { get; set; }
		public bool IsValid() { return default; }
		public bool IsValid(int a0) { return default; }
		public int mPos { get; set; }
		public NomledgerWrapper.FinancialYear GetFinancialYearByOid(ref string oid) { return default; }
		public bool IsCreateable() { return default; }
		public bool IsDeleteable() { return default; }
		public bool IsCancellable() { return default; }
		public bool mIsInvoiceReceivable { get; set; }
		public bool mCancelSave { get; set; }
		public void EnableSave() { }
		public void RetrieveData() { }
		public NomledgerWrapper.PrintDocumentTypeEnum mPrintType { get; set; }
		public TBo GetPos(int a0) { return default; }
		public void SetPageIndex(int a0) { }
		public void CallArchive(bool a0) { }
		public bool IsStopActionEnabled() { return default; }
		public TFrame mFrame;
		public NomledgerDialogs.TVSelectCancelDateForm GetSelectCancelDate() { return default; }
		public NomledgerHelpers.VAccountingStateHelper mAccountingStateHelper;
		public NomledgerHelpers.VAccountingStateHelper mStateHelper;
		public List<TBo> mBos;
		public VarCom10.VStateGrid mGrid;
		public BaseWrapper.ObjectID mOidInvoice;
		public VPersonalAccStringLists.PATypeStringList mPATypeStringList;
		public VarCom10.VPrintHelper mPrintHelper;
		public FrameworkWrapper.TTntStringList mStringList;
		public PersonalAccWrapper.PersonalAccountShort mPersonalAccountShort;
		public BaseWrapper.OptBool mSearchPuraIva;
		public VPersonalAccStringLists.InvoiceTransactionTypeStringList mInvoiceTransactionTypeStringList;
		public VPersonalAccStringLists.StatusStringList mStatusStringList;
		public VPersonalAccStringLists.TransactionCostcenterEnumStringList mTransactionCostcenterEnumStringList;
		public VPersonalAccStringLists.VoucherTypeStringList mVoucherTypeStringList;
		public VPersonalAccStringLists.UserStringList mUserStringList;
		public NomledgerStringLists.FinancialYearStringList mFinancialYearStringList;
		public VarCom10.TVForm mSemiramisJumpDialog;
	}
}
