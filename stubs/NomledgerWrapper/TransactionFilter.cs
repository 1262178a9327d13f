using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace NomledgerWrapper {
	public partial class TransactionFilter {
		public void SetUser(object a0) { }
		public void ClearUser() { }
		public void ClearTransactionDate() { }
		public void SetTransactionFromDate(BaseWrapper.VDate a0) { }
		public void SetTransactionUntilDate(BaseWrapper.VDate a0) { }
		public void ClearDocumentDate() { }
		public void SetDocumentFromDate(BaseWrapper.VDate a0) { }
		public void SetDocumentUntilDate(BaseWrapper.VDate a0) { }
		public void SetFinancialYear(NomledgerWrapper.FinancialYear financialYear) { }
		public void ClearFinancialYear() { }
		public void SetReferenceNumber(BaseWrapper.VString a0) { }
		public void SetSequenceNumber(BaseWrapper.VString a0) { }
		public void SetProcessId(BaseWrapper.VString a0) { }
		public void SetTransactionState(object a0) { }
		public void SetNote(BaseWrapper.VString a0) { }
		public void SetJournalNumber(BaseWrapper.VString a0) { }
		public void SetFromAmount(BaseWrapper.VFixed a0) { }
		public void ClearFromAmount() { }
		public void SetToAmount(BaseWrapper.VFixed a0) { }
		public void ClearToAmount() { }
		public void SetTransactionCostcenter(object a0) { }
		public void SetDescription(BaseWrapper.VString a0) { }
	}
}
