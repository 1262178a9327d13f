using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace NomledgerWrapper {
	public partial class FinancialYear : System.IDisposable {
		public FinancialYear() { }
		public FinancialYear(NomledgerWrapper.FinancialYear other) { }
		public BaseWrapper.ObjectID GetObjectID() { return default; }
		public bool IsNew() { return default; }
		public bool AfterOrEqual(NomledgerWrapper.FinancialYear other) { return default; }
		public BaseWrapper.VString GetCode() { return default; }
		public void Dispose() { }
	}
}
