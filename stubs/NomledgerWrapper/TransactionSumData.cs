using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace NomledgerWrapper {
	public partial class TransactionSumData : System.IDisposable {
		public TransactionSumData(NomledgerComponents.SumTotals a0, object a1) { }
		public void Dispose() { }
	}
}
