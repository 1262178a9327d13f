using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace NomledgerWrapper {
	public partial class ReferenceNumberUnique : System.IDisposable {
		public void SetReferenceNumber(BaseWrapper.VString a0) { }
		public void SetTransactionType(NomledgerWrapper.TransactionTypeEnum a0) { }
		public void SetOidFinancialYear(BaseWrapper.ObjectID a0) { }
		public void SetDocumentDate(BaseWrapper.VDate a0) { }
		public void SetOidSupplier(BaseWrapper.ObjectID a0) { }
		public void Dispose() { }
	}
}
