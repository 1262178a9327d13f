using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace NomledgerComponents {
	public partial class SumTotals : System.IDisposable {
		public FrameworkWrapper.VCurrency mCurrency { get; set; }
		public BaseWrapper.VFixed mCreditSum;
		public BaseWrapper.VFixed mDebitSum;
		public BaseWrapper.VFixed mOutOfBalanceSum;
		public void Dispose() { }
	}
}
