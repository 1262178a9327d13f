// Replacement of the VPersonalAccStringLists library for this module: the bank addresses of a customer or supplier.
using System;
using BaseWrapper;
using PersonalAccWrapper;

namespace VPersonalAccStringLists {
	/// <summary>The account's bank addresses (entry 0 empty when asked for); entries inserted by text (the slip payment entry) have no bank address.</summary>
	public partial class BankAddressStringList : VarCom10.TVStringList {
		private readonly PersonalAccount mAccount;
		private readonly bool mWithEmpty;

		public BankAddressStringList(PersonalAccount account, bool withEmpty) {
			mAccount = account;
			mWithEmpty = withEmpty;
			Reload();
		}

		protected override void Fill() {
			if (mWithEmpty) Add("", null);
			if (mAccount != null)
				foreach (BankAddress bank in mAccount.GetBankAddresses()) Add(bank.ToString(), bank);
		}

		/// <summary>Adds an entry without bank address (the slip payment entry) once: a text already listed is not added again.</summary>
		public new void Add(string text) { if (!Strings.Contains(text)) base.Add(text); }
		public new void Insert(int index, string text) { if (!Strings.Contains(text)) base.Insert(index, text); }

		private int Find(Func<BankAddress, bool> match) {
			for (int i = 0; i < mObjects.Count; i++)
				if (mObjects[i] is BankAddress bank && match(bank)) return i;
			return -1;
		}

		private static string Compact(string s) { return (s ?? "").Replace(" ", "").ToUpperInvariant(); }

		/// <summary>A post cheque account as 9 digits: "01-162-8" and "010001628" are the same.</summary>
		private static string Participant(string s) {
			string[] p = Compact(s).Split('-');
			return p.Length == 3 ? p[0].PadLeft(2, '0') + p[1].PadLeft(6, '0') + p[2] : p[0];
		}

		/// <summary>The index of the same stored bank address (or, for one typed on an item, the same account numbers); none throws VException.</summary>
		public int GetIndex(BankAddress bank) {
			int i = bank == null ? -1 : Find(b => bank.IsNew() ? Compact(b.AccountNumber) == Compact(bank.AccountNumber) && Compact(b.PostChequeAccountNumber) == Compact(bank.PostChequeAccountNumber) : b.Id == bank.Id);
			if (i < 0) throw new VException("StringList", 1, "The bank address is not one of the account.");
			return i;
		}

		/// <summary>The index of the bank address with the IBAN; none throws InternalException.</summary>
		public int GetIndexByIban(string iban) {
			int i = Compact(iban).Length == 0 ? -1 : Find(b => Compact(b.AccountNumber) == Compact(iban));
			if (i < 0) throw new InternalException("No bank address with the IBAN " + iban);
			return i;
		}

		/// <summary>The index of the bank address with the post cheque (ESR participant) account; none throws InternalException.</summary>
		public int GetIndexByPostCode(string postChequeAccount) {
			string wanted = Participant(postChequeAccount);
			int i = wanted.Length == 0 ? -1 : Find(b => Participant(b.PostChequeAccountNumber) == wanted);
			if (i < 0) throw new InternalException("No bank address with the post cheque account " + postChequeAccount);
			return i;
		}

		public BankAddress GetObject(ref int index) { return (BankAddress)GetObjectAt(index); }
		public BankAddress GetObject(string text) { return (BankAddress)GetObjectOf(text); }

		public string GetString(BankAddress bank) { return Strings[GetIndex(bank)]; }

		/// <summary>The text at index; an index outside the list throws VException.</summary>
		public new string GetString(ref int index) {
			if (index < 0 || index >= Strings.Count) throw new VException("StringList", 2, "No bank address at " + index);
			return Strings[index];
		}
	}
}
