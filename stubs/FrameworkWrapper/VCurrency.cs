// Replacement of the FrameworkWrapper library for this module: a currency (data/currencies.tsv).
using System.Collections.Generic;
using System.Linq;
using BaseWrapper;

namespace FrameworkWrapper {
	public partial class VCurrency {
		/// <summary>The id of the stored currency (= its code); empty for a new currency.</summary>
		public ObjectID ObjectID { get; set; } = new ObjectID();
		public string Code { get; set; } = "";
		public string Name { get; set; } = "";
		/// <summary>The rounding exponent as the framework keeps it: -2 means 2 decimal places.</summary>
		public int DecimalPlaces { get; set; } = -2;
		public string Note { get; set; } = "";

		public VCurrency() { }
		public VCurrency(VCurrency other) {
			ObjectID = new ObjectID(other.ObjectID);
			Code = other.Code;
			Name = other.Name;
			DecimalPlaces = other.DecimalPlaces;
			Note = other.Note;
		}
		private VCurrency(Stubs.Record r) {
			ObjectID = new ObjectID(r.Id);
			Code = r.Id;
			Name = r.Get("Name");
			DecimalPlaces = r.GetInt("DecimalPlaces");
			Note = r.Get("Note");
		}

		/// <summary>The stored currency of a code, or null.</summary>
		public static VCurrency GetCurrency(string code) {
			Stubs.Record r = Stubs.Store.Get("currencies", code);
			return r == null ? null : new VCurrency(r);
		}

		public static List<VCurrency> GetCurrencies() {
			return Stubs.Store.Table("currencies").Select(r => new VCurrency(r)).ToList();
		}

		public bool IsNew() { return ObjectID == null || ObjectID.IsEmpty(); }
		public bool IsEqual(VCurrency other) { return other != null && other.Code == Code; }
		/// <summary>The amount rounded to the currency's decimal places.</summary>
		public decimal RoundAmount(decimal amount) { return System.Math.Round(amount, System.Math.Max(0, -DecimalPlaces), System.MidpointRounding.AwayFromZero); }
		public decimal Format(decimal amount) { return RoundAmount(amount); }
		public override string ToString() { return Code; }
	}
}
