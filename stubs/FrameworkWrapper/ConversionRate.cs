// Replacement of the FrameworkWrapper library for this module: a conversion rate (base = foreign * rate, or foreign / rate when inverse).
using BaseWrapper;

namespace FrameworkWrapper {
	public partial class ConversionRate {
		private VFixed mRate;
		private bool mIsInverse;

		public ConversionRate(VFixed rate, bool isInverse) {
			mRate = new VFixed(rate);
			mIsInverse = isInverse;
		}

		public void SetRate(VFixed rate) { mRate = new VFixed(rate); }
		public void SetIsInverseRate(bool isInverse) { mIsInverse = isInverse; }
		public VFixed GetRate() { return new VFixed(mRate); }
		public bool IsInverseRate() { return mIsInverse; }

		/// <summary>A foreign amount in the base currency (unrounded); an inverse rate of 0 gives 0.</summary>
		public decimal ToBase(decimal foreignAmount) {
			return mIsInverse ? (mRate.ToDecimal() == 0m ? 0m : foreignAmount / mRate.ToDecimal()) : foreignAmount * mRate.ToDecimal();
		}
	}
}
