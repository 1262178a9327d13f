// Replacement of the NomledgerWrapper library for this module: one nominal ledger line of a transaction (account, debit or credit, tax code).
using BaseWrapper;
using Stubs;

namespace NomledgerWrapper {
	public partial class NominalLedgerEntry : StoreObject {
		public NominalLedgerEntry() { }
		public NominalLedgerEntry(NominalLedgerEntry other) : base(other == null ? null : other.Data) { }
		public NominalLedgerEntry(Record row) : base(row) { }

		public NominalLedgerItemMedium GetAccount() { return NominalLedgerItemMedium.Get(Data.Get("AccountId")) ?? new NominalLedgerItemMedium(); }
		public void SetAccount(NominalLedgerItemMedium account) { Data.Set("AccountId", account == null ? "" : account.Id); }
		public VFixed GetDebit() { return GetFixed("Debit"); }
		public void SetDebit(VFixed amount) { SetFixed("Debit", amount); }
		public VFixed GetCredit() { return GetFixed("Credit"); }
		public void SetCredit(VFixed amount) { SetFixed("Credit", amount); }
		public VFixed GetBaseDebit() { return GetFixed("BaseDebit"); }
		public void SetBaseDebit(VFixed amount) { SetFixed("BaseDebit", amount); }
		public VFixed GetBaseCredit() { return GetFixed("BaseCredit"); }
		public void SetBaseCredit(VFixed amount) { SetFixed("BaseCredit", amount); }
		public TaxCode GetTaxCode() { return TaxCode.GetTaxCode(Data.Get("TaxCodeId")); }
		public void SetTaxCode(TaxCode code) { Data.Set("TaxCodeId", code == null ? "" : code.Id); }
		public VFixed GetTaxAmount() { return GetFixed("TaxAmount"); }
		public void SetTaxAmount(VFixed amount) { SetFixed("TaxAmount", amount); }
		public string GetDescription() { return Data.Get("Description"); }
		public void SetDescription(string description) { Data.Set("Description", description); }
		public string GetCostcenter() { return Data.Get("Costcenter"); }
		public void SetCostcenter(string costcenter) { Data.Set("Costcenter", costcenter); }

		/// <summary>A debit line: one with a debit amount, or without any credit.</summary>
		public bool IsDebit() { return Data.GetDecimal("Debit") != 0m || Data.GetDecimal("Credit") == 0m; }
		public bool IsDownPayment() { return Data.GetBool("DownPayment"); }
		public void SetDownPayment(bool downPayment) { Data.Set("DownPayment", downPayment); }
		/// <summary>1 marks a copy of a personal account entry among the lines (down payments), 0 a nominal line.</summary>
		public void SetPAEntry(int paEntry) { Data.Set("PAEntry", paEntry); }
		public int GetPAEntry() { return Data.GetInt("PAEntry"); }

		public override string ToString() {
			return GetAccount().GetCode() + "\t" + Money(Data.GetDecimal("Debit")) + "\t" + Money(Data.GetDecimal("Credit")) + "\t" + Data.Get("TaxCodeId") + "\t" + GetDescription();
		}
	}
}
