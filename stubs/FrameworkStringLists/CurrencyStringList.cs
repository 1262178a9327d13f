// Replacement of the FrameworkStringLists library for this module: the currencies (data/currencies.tsv) by code.
using FrameworkWrapper;

namespace FrameworkStringLists {
	public partial class CurrencyStringList : VarCom10.TVStringList {
		protected override void Fill() {
			foreach (VCurrency currency in VCurrency.GetCurrencies()) Add(currency.Code, currency);
		}

		public VCurrency GetObject(ref int index) { return new VCurrency((VCurrency)GetObjectAt(index)); }
		public int GetIndex(VCurrency currency) { return FindIndex(o => ((VCurrency)o).IsEqual(currency)); }
	}
}
