using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace NomledgerWrapper {
	public partial class TaxCode : System.IDisposable {
		public BaseWrapper.ObjectID GetObjectID() { return default; }
		public NomledgerWrapper.TaxRate GetTaxRate() { return default; }
		public NomledgerWrapper.TaxCodeShort GetTaxCodeShort() { return default; }
		public void Dispose() { }
	}
}
