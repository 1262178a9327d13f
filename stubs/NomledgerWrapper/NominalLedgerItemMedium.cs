using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace NomledgerWrapper {
	public partial class NominalLedgerItemMedium : System.IDisposable {
		public NominalLedgerItemMedium(NomledgerWrapper.NominalLedgerItemMedium other) { }
		public NomledgerWrapper.NominalLedgerItemMedium GetNominalLedgerItemMedium(FrameworkWrapper.CompanyShort a0) { return default; }
		public void Dispose() { }
	}
}
