using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace VNLAccountOpenItem {
	public partial class BaseTransactionDetailState<TBo, TSumTotals, TBoWithBatchTotals> : VarCom10.VDetailState<TBo, TSumTotals> {
		public BaseTransactionDetailState(VarCom10.VDocumentController controller) : base(controller) { }
		public virtual void DisableView() { }
		public virtual void EnableSave() { }
		public virtual void ReloadImpl() { }
		public virtual void Reload() { }
		public virtual bool IsReloadable() { return default; }
		public virtual VarCom10.TVTranslator GetTranslator() { return default; }
		public virtual void NotifyState(int @event) { }
		public virtual void EnableView(bool enable) { }
		public virtual void StartLocaleUpdate() { }
		public virtual void EndLocaleUpdate() { }
		public virtual BaseWrapper.VPrintCallback GetPrintCallback() { return default; }
		public virtual bool IsPrintable() { return default; }
		public virtual void PerformOnExit() { }
		public virtual void RetrieveData() { }
		public virtual void CheckValues() { }
		public virtual string GetId() { return default; }
		public virtual bool IsCompanySelectable() { return default; }
		public virtual bool IsCreateable() { return default; }
		public virtual void Save() { }
		public virtual void NextState(int state_id) { }
		public virtual void UpdateActions() { }
		public virtual void TranslationStarted() { }
		public virtual void CompanySelectionChanged(int index) { }
		public virtual bool CanCompanySelectionChange(int index) { return default; }
		public virtual bool IsAutoCreate() { return default; }
		public void SetPageIndex(int a0) { }
		public void SetOnlyForDisplay(bool a0) { }
		public bool IsCurrentState() { return default; }
		public FrameworkWrapper.CountryShort GetCountryShort() { return default; }
		public void InputSwissQRCodeActionExecute() { }
		public void ReleaseResources() { }
		public void SetAndUpdatePersonalAccount(PersonalAccWrapper.PersonalAccount a0) { }
		public void SearchPersonalAccount(bool a0, bool a1) { }
		public void CalculateAndSetDueDate() { }
		public void UpdateVatPercent() { }
		public void SetPaymentType(PersonalAccWrapper.PaymentTypeEnum a0, bool a1) { }
		public PersonalAccWrapper.TransactionCategoryEnum GetCategory() { return default; }
		public bool mPreconditionsFailed { get; set; }
		public bool mChanged { get; set; }
		public void GeneralExceptionHandler(BaseWrapper.VException a0) { }
		public void UpdateEcData() { }
		public bool IsOpenNLAllocationEnabled() { return default; }
		public void OpenNLAllocation() { }
		public bool mAutoCreate { get; set; }
		public void Create() { }
		public void SetChanged(bool a0) { }
		public void Initialize() { }
		public bool ShouldSave() { return default; }
		public TBo GetBo() { return default; }
		public VarCom10.VDataSource<TBoWithBatchTotals> mDataSource;
		public VarCom10.VNavigator mNavigator;
		public VarCom10.VPrintHelper mPrintHelper;
		public List<object> mNLAllocations;
	}
}
