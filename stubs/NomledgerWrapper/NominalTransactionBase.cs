using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace NomledgerWrapper {
	public partial class NominalTransactionBase : System.IDisposable {
		public NominalTransactionBase(NomledgerWrapper.NominalTransactionBase a0) { }
		public void SetInputTax(bool a0) { }
		public void SetOidTaxRegister(BaseWrapper.ObjectID a0) { }
		public void SetDocumentType(NomledgerWrapper.DocumentType a0) { }
		public void ClearDocumentType() { }
		public void SetCostingAlreadyPosted(bool a0) { }
		public void SetSequenceNumber(BaseWrapper.VString a0) { }
		public BaseWrapper.VPrintCallback Print(NomledgerWrapper.PrintDocumentTypeEnum a0, object a1) { return default; }
		public bool IsUnfinished() { return default; }
		public BaseWrapper.NativeString GetSequenceNumber() { return default; }
		public void Dispose() { }
	}
}
