// Replacement of the NomledgerWrapper library for this module: the rate of a tax code from a date on (table taxrates).
using System;
using System.Globalization;
using BaseWrapper;
using Stubs;

namespace NomledgerWrapper {
	public partial class TaxRate : StoreObject {
		public TaxRate() { }
		public TaxRate(Record row) : base(row) { }

		/// <summary>The rate in percent (0 for a code without rates).</summary>
		public VFixed GetRate() { return new VFixed(Data.GetDecimal("Rate")); }
		public decimal GetPercent() { return Data.GetDecimal("Rate"); }
		public VDate GetValidFrom() { return GetVDate("ValidFrom"); }

		public string GetLocalizedDescription() {
			string rate = Data.GetDecimal("Rate").ToString("0.0##", CultureInfo.InvariantCulture) + " %";
			return Data.Get("Description") == "" ? rate : Data.Get("Description") + " (" + rate + ")";
		}

		/// <summary>Tax on a net amount, rounded to 2 places.</summary>
		public VFixed GetTaxAmount(VFixed net) {
			return new VFixed(Math.Round(net.ToDecimal() * Data.GetDecimal("Rate") / 100m, 2, MidpointRounding.AwayFromZero));
		}

		/// <summary>The tax contained in a gross amount, rounded to 2 places.</summary>
		public VFixed GetTaxFromGross(VFixed gross) {
			decimal rate = Data.GetDecimal("Rate");
			return new VFixed(Math.Round(gross.ToDecimal() * rate / (100m + rate), 2, MidpointRounding.AwayFromZero));
		}
	}
}
