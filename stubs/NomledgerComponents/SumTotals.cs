// Replacement of the NomledgerComponents library for this module: the debit, credit and out-of-balance sums of a split, in its currency.
using System;
using BaseWrapper;

namespace NomledgerComponents {
	public partial class SumTotals : IDisposable {
		public FrameworkWrapper.VCurrency mCurrency { get; set; }
		public VFixed mCreditSum = new VFixed(0);
		public VFixed mDebitSum = new VFixed(0);
		public VFixed mOutOfBalanceSum = new VFixed(0);
		public void Dispose() { }
	}
}
