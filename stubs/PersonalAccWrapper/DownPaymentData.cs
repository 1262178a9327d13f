using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace PersonalAccWrapper {
	public partial class DownPaymentData {
		public List<NomledgerWrapper.NominalLedgerEntry> GetNominalLedgerEntries() { return default; }
		public List<NomledgerWrapper.NominalLedgerEntry> GetNominalLedgerTaxEntries() { return default; }
		public bool Contains(NomledgerWrapper.NominalLedgerEntry a0) { return default; }
		public List<PersonalAccWrapper.DownPaymentOpenItemData> GetDownPaymentOpenItemDatas() { return default; }
		public NomledgerWrapper.NominalLedgerEntry GetPAEntry() { return default; }
	}
}
