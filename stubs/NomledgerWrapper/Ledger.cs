// Replacement of the NomledgerWrapper library for this module: the nominal ledger (chart of accounts) of a company (table ledgers).
using Stubs;

namespace NomledgerWrapper {
	public partial class Ledger : StoreObject {
		public Ledger() { }
		public Ledger(Record row) : base(row) { }
		public static Ledger GetLedger(string id) { return new Ledger(Store.Get("ledgers", id)); }
		public string GetCode() { return Data.Get("Code"); }
		public string GetDescription() { return Data.Get("Description"); }
	}
}
