// Replacement of the PersonalAccWrapper library for this module: the personal-account side of a transaction: the account, its ledger line and its open item.
using System;
using NomledgerWrapper;

namespace PersonalAccWrapper {
	public partial class PersonalAccountEntry : IDisposable {
		internal PersonalAccountShort Account = new PersonalAccountShort();
		internal PersonalAccountEntryOpenItem OpenItem;
		internal NominalLedgerEntry Line = new NominalLedgerEntry();

		public PersonalAccountEntry() { }
		public PersonalAccountEntry(PersonalAccountEntry other) { if (other != null) Assign(other); }

		public void Assign(PersonalAccountEntry o) {
			Account = new PersonalAccountShort(o.Account);
			OpenItem = o.OpenItem == null ? null : new PersonalAccountEntryOpenItem(o.OpenItem);
			Line = new NominalLedgerEntry(o.Line);
		}

		public PersonalAccountShort GetPersonalAccountShort() { return new PersonalAccountShort(Account); }
		public void SetPersonalAccountShort(PersonalAccountShort account) { Account = new PersonalAccountShort(account); }
		public bool HasPersonalAccountEntryOpenItem() { return OpenItem != null; }
		/// <summary>A copy of the open item (an empty one when the entry has none).</summary>
		public PersonalAccountEntryOpenItem GetPersonalAccountEntryOpenItem() { return new PersonalAccountEntryOpenItem(OpenItem); }
		public void SetPersonalAccountEntryOpenItem(PersonalAccountEntryOpenItem item) { OpenItem = item == null ? null : new PersonalAccountEntryOpenItem(item); }
		/// <summary>The line on the account's control account (debit for a customer invoice or a supplier credit note).</summary>
		public NominalLedgerEntry GetNominalLedgerEntry() { return new NominalLedgerEntry(Line); }
		public void Dispose() { }
	}
}
