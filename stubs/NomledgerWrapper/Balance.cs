// Replacement of the NomledgerWrapper library for this module: a balance (of a personal account in a year and currency).
using BaseWrapper;

namespace NomledgerWrapper {
	public partial class Balance {
		public Balance() { BalanceValue = new VFixed(0); }
		public Balance(Balance other) { BalanceValue = new VFixed(other == null || other.BalanceValue == null ? new VFixed(0) : other.BalanceValue); }
		public VFixed BalanceValue { get; set; }
	}
}
