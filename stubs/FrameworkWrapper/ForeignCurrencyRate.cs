// Replacement of the FrameworkWrapper library for this module: the currency, rate and base-currency total of a foreign-currency document.
using BaseWrapper;

namespace FrameworkWrapper {
	public partial class ForeignCurrencyRate {
		private VCurrency mCurrency = new VCurrency();
		private ConversionRate mConversionRate = new ConversionRate(new VFixed(1), false);
		private VFixed mBaseTotal = new VFixed();

		public ForeignCurrencyRate() { }
		public ForeignCurrencyRate(ForeignCurrencyRate other) {
			mCurrency = new VCurrency(other.mCurrency);
			mConversionRate = new ConversionRate(other.mConversionRate.GetRate(), other.mConversionRate.IsInverseRate());
			mBaseTotal = new VFixed(other.mBaseTotal);
		}

		public void SetCurrency(VCurrency currency) { mCurrency = new VCurrency(currency); }
		public VCurrency GetCurrency() { return new VCurrency(mCurrency); }
		public void SetConversionRate(ConversionRate rate) { mConversionRate = new ConversionRate(rate.GetRate(), rate.IsInverseRate()); }
		public ConversionRate GetConversionRate() { return new ConversionRate(mConversionRate.GetRate(), mConversionRate.IsInverseRate()); }
		public void SetBaseTotal(VFixed baseTotal) { mBaseTotal = new VFixed(baseTotal); }
		public VFixed GetBaseTotal() { return new VFixed(mBaseTotal); }
	}
}
