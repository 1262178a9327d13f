using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace PersonalAccWrapper {
	public partial class InvoiceOrCreditNoteTransaction : System.IDisposable {
		public BaseWrapper.ObjectID GetObjectID() { return default; }
		public static PersonalAccWrapper.InvoiceOrCreditNoteTransactionCallback GetInvoiceOrCreditNoteTransactions(FrameworkWrapper.CompanyShort a0, PersonalAccWrapper.InvoiceOrCreditNoteTransactionFilter a1) { return default; }
		public PersonalAccWrapper.PersonalAccountEntry GetPersonalAccountEntry() { return default; }
		public BaseWrapper.VDate GetDocumentDate() { return default; }
		public BaseWrapper.VDate GetTransactionDate() { return default; }
		public string GetOidFinancialYear() { return default; }
		public bool HasForeignCurrencyRate() { return default; }
		public FrameworkWrapper.ForeignCurrencyRate GetForeignCurrencyRate() { return default; }
		public bool IsUnfinished() { return default; }
		public bool IsJournalized() { return default; }
		public bool IsCancelled() { return default; }
		public string GetCreatorId() { return default; }
		public string GetOidBatch() { return default; }
		public PersonalAccWrapper.Note GetNote() { return default; }
		public string GetContraAccountCode() { return default; }
		public void SetPersonalAccountEntry(PersonalAccWrapper.PersonalAccountEntry a0) { }
		public bool IsNew() { return default; }
		public void Assign(PersonalAccWrapper.InvoiceOrCreditNoteTransaction a0) { }
		public NomledgerWrapper.NominalTransactionBase GetNominalTransactionBase() { return default; }
		public static PersonalAccWrapper.InvoiceOrCreditNoteTransaction GetInvoiceOrCreditNoteTransaction(string a0) { return default; }
		public InvoiceOrCreditNoteTransaction(PersonalAccWrapper.InvoiceOrCreditNoteTransaction a0) { }
		public InvoiceOrCreditNoteTransaction() { }
		public bool HasFinalDownPaymentInvoice() { return default; }
		public void SetIsEinvoice(bool a0) { }
		public void SetEInvoiceFileName(BaseWrapper.VString a0) { }
		public void Reload() { }
		public static PersonalAccWrapper.InvoiceOrCreditNoteTransactionWithBatchTotalsCallback GetBatchTransactions(PersonalAccWrapper.InvoiceOrCreditNoteTransaction a0, bool a1) { return default; }
		public static void IsReferenceNumberUnique(NomledgerWrapper.ReferenceNumberUnique a0) { }
		public bool HasJPKVAT() { return default; }
		public FrameworkWrapper.JPKVAT GetJPKVAT() { return default; }
		public void SetJPKVAT(FrameworkWrapper.JPKVAT a0) { }
		public void ClearJPKVAT() { }
		public void SetPayment(bool a0) { }
		public void SetTransactionDate(BaseWrapper.VDate a0) { }
		public void SetFinancialYear(NomledgerWrapper.FinancialYear a0) { }
		public void SetDocumentDate(BaseWrapper.VDate a0) { }
		public void SetValueDate(BaseWrapper.VDate a0) { }
		public void SetTaxDate(BaseWrapper.VDate a0) { }
		public void SetDeliveryDate(BaseWrapper.VDate a0) { }
		public void SetDateOfReceipt(BaseWrapper.VDate a0) { }
		public void SetReferenceNumber(BaseWrapper.VString a0) { }
		public void SetSequenceNumber(BaseWrapper.VString a0) { }
		public void SetProcessId(BaseWrapper.VString a0) { }
		public void SetNote(BaseWrapper.VString a0) { }
		public void SetKsefNumber(BaseWrapper.VString a0) { }
		public void SetKsefNumberType(PersonalAccWrapper.KsefNumberTypeEnum a0) { }
		public void SetNoNetBalance(bool a0) { }
		public void ClearForeignCurrencyRate() { }
		public void SetForeignCurrencyRate(FrameworkWrapper.ForeignCurrencyRate a0) { }
		public void SetOidFixTaxCodes(List<BaseWrapper.ObjectID> a0) { }
		public void SetTotal(BaseWrapper.VFixed a0) { }
		public void SetTaxConversionRate(FrameworkWrapper.ConversionRate a0) { }
		public void SetNominalLedgerEntries(List<NomledgerWrapper.NominalLedgerEntry> a0) { }
		public void SetNominalLedgerTaxEntries(List<NomledgerWrapper.NominalLedgerEntry> a0) { }
		public void SetNominalTransactionBase(NomledgerWrapper.NominalTransactionBase a0) { }
		public bool HasCorrectionDocument() { return default; }
		public object GetCorrectionDocument() { return default; }
		public void SetCorrectionDocument(PersonalAccWrapper.PuraIvaTo a0) { }
		public void ClearCorrectionDocument() { }
		public void SetIsCorrectionDocument(bool a0) { }
		public void SetFinalDownPaymentInvoice(List<PersonalAccWrapper.DownPaymentData> a0) { }
		public void ClearFinalDownPaymentInvoice() { }
		public void SetDownPaymentRequestDatas(List<PersonalAccWrapper.DownPaymentRequestData> a0) { }
		public BaseWrapper.VDate GetTaxDate() { return default; }
		public List<NomledgerWrapper.NominalLedgerEntry> GetNominalLedgerTaxEntries() { return default; }
		public void Delete(BaseWrapper.VDate a0, BaseWrapper.ObjectID a1) { }
		public void Repost(NomledgerWrapper.CancelData a0, bool a1) { }
		public BaseWrapper.VString GetJournalNumber() { return default; }
		public BaseWrapper.VString GetProcessId() { return default; }
		public BaseWrapper.VString GetReferenceNumber() { return default; }
		public BaseWrapper.VString GetSequenceNumber() { return default; }
		public BaseWrapper.VFixed GetTotal() { return default; }
		public void DeleteWithResetAllocation(BaseWrapper.VDate date, BaseWrapper.ObjectID financialYearOid) { }
		public void Dispose() { }
	}
}
