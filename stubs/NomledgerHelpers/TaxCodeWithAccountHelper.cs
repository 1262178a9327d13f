using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace NomledgerHelpers {
	public partial class TaxCodeWithAccountHelper {
		public static void AddUsedTaxRates(VPersonalAccStringLists.InvoiceTaxCodeWithAccountStringList a0, List<NomledgerWrapper.NominalLedgerEntry> a1) { }
		public static void AddUsedTaxRates(NomledgerStringLists.ValidTaxCodeWithAccountStringList a0, List<NomledgerWrapper.NominalLedgerEntry> a1) { }
	}
}
