// Replacement of the FrameworkWrapper library for this module: looks up conversion rates in data/conversionrates.tsv
// (columns Table, Currency, BaseCurrency, Date, Rate, Inverse).
using System.Linq;
using BaseWrapper;

namespace FrameworkWrapper {
	public partial class ExchangeRate {
		/// <summary>
		/// The rate from one currency to another valid on a date: the latest row of the table dated on or before it,
		/// stored either way round (a row stored the other way gives the inverse). No rate throws VException ExchangeRate 1.
		/// </summary>
		public static ConversionRate GetConversionRateStruct(ConversionTable table, VCurrency from, VCurrency to, VDate date) {
			if (from.IsEqual(to)) return new ConversionRate(new VFixed(1), false);
			Stubs.Record row = null;
			if (!date.IsEmpty())
				row = Stubs.Store.Where("conversionrates", r => r.Get("Table") == table.Code && r.GetDate("Date") <= date.ToDateTime()
						&& (r.Get("Currency") == from.Code && r.Get("BaseCurrency") == to.Code || r.Get("Currency") == to.Code && r.Get("BaseCurrency") == from.Code))
					.OrderByDescending(r => r.GetDate("Date")).FirstOrDefault();
			if (row == null) VExceptionMgr.ThrowException("ExchangeRate", 1, from.Code, to.Code, date.ToString(), table.Code);
			bool inverse = row.GetBool("Inverse");
			if (row.Get("Currency") != from.Code) inverse = !inverse;
			return new ConversionRate(new VFixed(row.GetDecimal("Rate")), inverse);
		}
	}
}
