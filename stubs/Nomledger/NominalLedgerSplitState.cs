using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace Nomledger {
	public partial class NominalLedgerSplitState : VarCom10.VState {
		public void SetFinalInvoiceOrCreditNote(bool a0) { }
		public void SetDownPaymentEntries(List<NomledgerWrapper.NominalLedgerEntry> a0) { }
		public void SetDownPaymentTaxEntries(List<NomledgerWrapper.NominalLedgerEntry> a0) { }
		public void SetDownPaymentRequest(bool a0) { }
		public void SetFirstAccount(NomledgerWrapper.NominalLedgerItemMedium a0) { }
		public void SetFirstDescription(BaseWrapper.VString a0) { }
		public void SetConversionRateForTaxEntry(FrameworkWrapper.ConversionRate a0) { }
		public void UpdateAllBaseAmounts() { }
		public void SetOidFixTaxCodes(List<BaseWrapper.ObjectID> a0) { }
		public void ClearTaxCode() { }
		public void SetDiscountable(bool a0) { }
		public void SwapDebitCredit(bool a0) { }
		public void ClearSecondAccount() { }
		public void SetSecondAccount(NomledgerWrapper.NominalLedgerItemMedium a0) { }
		public void GetOutOfBalance(ref BaseWrapper.VFixed a0) { }
		public void Create() { }
		public void Create(NomledgerWrapper.NominalLedgerItemMedium intermediateAccount) { }
		public void SetIsEditable(bool a0) { }
		public void SetCurrency(FrameworkWrapper.VCurrency a0) { }
		public void SetForeignCurrencyRate(FrameworkWrapper.ForeignCurrencyRate a0) { }
		public void SetTaxAmountInBaseCurrencyIsEnabled(bool a0) { }
		public void RecalculateTax() { }
		public void SetValidTaxCodeWithAccountStringList(VPersonalAccStringLists.InvoiceTaxCodeWithAccountStringList a0) { }
		public void Reload() { }
		public void SetFinancialYear(NomledgerWrapper.FinancialYear a0) { }
		public void GetTaxSum(ref BaseWrapper.VFixed a0) { }
		public void SetFirstCredit(BaseWrapper.VFixed a0) { }
		public void SetFirstDebit(BaseWrapper.VFixed a0) { }
		public void RemoveDataChangedListener(VarCom10.DataChangedListenerInterface<int> a0) { }
		public void UpdateBaseAmounts() { }
		public void StartLocaleUpdate() { }
		public void ProcessGridHeader(bool a0) { }
		public void EndLocaleUpdate() { }
		public void PerformOnExit() { }
		public void RetrieveData() { }
		public List<NomledgerWrapper.NominalLedgerEntry> GetEntries() { return default; }
		public List<NomledgerWrapper.NominalLedgerEntry> GetTaxEntries() { return default; }
		public void CheckValues() { }
		public static int UPDATE_ALL { get; set; }
		public static int UPDATE_TAXAMOUNT_IN_BASECURRENCY { get; set; }
		public static int DESCRIPTION_CHANGED { get; set; }
		public string GetSecondDescription() { return default; }
		public void GetTaxSumBaseAmount(ref BaseWrapper.VFixed a0) { }
		public void BeforeCompanyChanged() { }
		public void CompanySelectionChanged(int a0) { }
		public void SetAllDiscount(bool a0) { }
		public void SetAllDiscount() { }
		public void SetDiscount(BaseWrapper.VFixed a0) { }
		public void InitializeFrame() { }
		public void GetDebitSum(ref BaseWrapper.VFixed a0) { }
		public void GetCreditSum(ref BaseWrapper.VFixed a0) { }
		public void ClearAll() { }
		public void SetFirstGross(bool a0) { }
		public void UpdateActions() { }
		public NomledgerWrapper.PostDescriptionAreaEnum PostDescriptionArea { get; set; }
		public void SetTransactionType(Nomledger.NominalLedgerSplitState.TransactionType a0) { }
		public void SetDefaultCostcenter(object a0) { }
		public void ClearDefaultCostcenter() { }
		public void SetSecondDescription(string a0) { }
		public void SetEntries(object a0) { }
		public void SetTaxEntries(object a0) { }
		public void EnableDiscountSelection(bool a0) { }
		public FrameworkWrapper.ConversionRate GetConversionRateForTaxEntry() { return default; }
		public NomledgerWrapper.NominalLedgerEntry GetSelected() { return default; }
		public enum TransactionType {
			TRANSACTION_TYPE_INV = 0,
			TRANSACTION_TYPE_WRO = 1,
		}
	}
}
