using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace NomledgerWrapper {
	public partial class NominalLedgerEntry : System.IDisposable {
		public NominalLedgerEntry(NomledgerWrapper.NominalLedgerEntry a0) { }
		public void SetPAEntry(int a0) { }
		public bool IsDebit() { return default; }
		public bool IsDownPayment() { return default; }
		public void Dispose() { }
	}
}
