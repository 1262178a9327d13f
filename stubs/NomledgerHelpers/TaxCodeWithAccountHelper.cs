// Replacement of the NomledgerHelpers library for this module: keeps the tax codes a transaction already uses in its tax code list.
using System.Collections.Generic;
using NomledgerWrapper;

namespace NomledgerHelpers {
	public partial class TaxCodeWithAccountHelper {
		/// <summary>Adds the tax code of every entry that the list does not hold (e.g. no longer valid at the new tax date).</summary>
		public static void AddUsedTaxRates(NomledgerStringLists.ValidTaxCodeWithAccountStringList list, List<NominalLedgerEntry> entries) {
			if (list == null || entries == null) return;
			foreach (NominalLedgerEntry entry in entries) {
				TaxCode code = entry.GetTaxCode();
				if (code != null) list.AddTaxCode(code);
			}
		}
	}
}
