// Replacement of the NomledgerWrapper library for this module: the search criteria of nominal transactions (the transaction search applies them).
using System;
using BaseWrapper;

namespace NomledgerWrapper {
	/// <summary>Null (or "") means the criterion is not set.</summary>
	public partial class TransactionFilter : IDisposable {
		public object User { get; set; }
		public VDate TransactionFromDate { get; set; }
		public VDate TransactionUntilDate { get; set; }
		public VDate DocumentFromDate { get; set; }
		public VDate DocumentUntilDate { get; set; }
		public FinancialYear FinancialYear { get; set; }
		public string ReferenceNumber { get; set; } = "";
		public string SequenceNumber { get; set; } = "";
		public string ProcessId { get; set; } = "";
		public object TransactionState { get; set; }
		public string Note { get; set; } = "";
		public string JournalNumber { get; set; } = "";
		public VFixed FromAmount { get; set; }
		public VFixed ToAmount { get; set; }
		public object TransactionCostcenter { get; set; }
		public string Description { get; set; } = "";

		public void SetUser(object user) { User = user; }
		public void ClearUser() { User = null; }
		public void ClearTransactionDate() { TransactionFromDate = null; TransactionUntilDate = null; }
		public void SetTransactionFromDate(VDate date) { TransactionFromDate = new VDate(date); }
		public void SetTransactionUntilDate(VDate date) { TransactionUntilDate = new VDate(date); }
		public void ClearDocumentDate() { DocumentFromDate = null; DocumentUntilDate = null; }
		public void SetDocumentFromDate(VDate date) { DocumentFromDate = new VDate(date); }
		public void SetDocumentUntilDate(VDate date) { DocumentUntilDate = new VDate(date); }
		public void SetFinancialYear(FinancialYear financialYear) { FinancialYear = financialYear == null ? null : new FinancialYear(financialYear); }
		public void ClearFinancialYear() { FinancialYear = null; }
		public void SetReferenceNumber(VString text) { ReferenceNumber = (string)text ?? ""; }
		public void SetSequenceNumber(VString text) { SequenceNumber = (string)text ?? ""; }
		public void SetProcessId(VString text) { ProcessId = (string)text ?? ""; }
		public void SetTransactionState(object state) { TransactionState = state; }
		public void SetNote(VString text) { Note = (string)text ?? ""; }
		public void SetJournalNumber(VString text) { JournalNumber = (string)text ?? ""; }
		public void SetFromAmount(VFixed amount) { FromAmount = new VFixed(amount); }
		public void ClearFromAmount() { FromAmount = null; }
		public void SetToAmount(VFixed amount) { ToAmount = new VFixed(amount); }
		public void ClearToAmount() { ToAmount = null; }
		public void SetTransactionCostcenter(object costcenter) { TransactionCostcenter = costcenter; }
		public void SetDescription(VString text) { Description = (string)text ?? ""; }
		public void Dispose() { }
	}
}
