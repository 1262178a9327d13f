using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace PersonalAccWrapper {
	public partial class PersonalAccountEntry : System.IDisposable {
		public PersonalAccWrapper.PersonalAccountShort GetPersonalAccountShort() { return default; }
		public bool HasPersonalAccountEntryOpenItem() { return default; }
		public PersonalAccWrapper.PersonalAccountEntryOpenItem GetPersonalAccountEntryOpenItem() { return default; }
		public void Assign(PersonalAccWrapper.PersonalAccountEntry a0) { }
		public PersonalAccountEntry() { }
		public PersonalAccountEntry(PersonalAccWrapper.PersonalAccountEntry a0) { }
		public void SetPersonalAccountEntryOpenItem(PersonalAccWrapper.PersonalAccountEntryOpenItem a0) { }
		public NomledgerWrapper.NominalLedgerEntry GetNominalLedgerEntry() { return default; }
		public void SetPersonalAccountShort(PersonalAccWrapper.PersonalAccountShort a0) { }
		public void Dispose() { }
	}
}
