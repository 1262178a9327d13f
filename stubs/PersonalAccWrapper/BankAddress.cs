// Replacement of the PersonalAccWrapper library for this module: a bank account of a customer or supplier (bankaddresses table) or one typed on an open item.
using System;
using FrameworkWrapper;
using Stubs;

namespace PersonalAccWrapper {
	public partial class BankAddress {
		/// <summary>The stored id; empty for a bank address that only lives on an open item.</summary>
		public string Id { get; set; } = "";
		public bool IsDefault { get; set; }
		public Bank BankOfBankAddress { get; set; } = new Bank();
		public string SepaMandate { get; set; } = "";
		public DateTime SepaMandateDate { get; set; }
		public bool BasicDirectDebit { get; set; }
		public bool OneOffDirectDebit { get; set; }
		public string CreditorIdentifier { get; set; } = "";
		public string AccountNumber { get; set; } = "";
		public string MemberNumber { get; set; } = "";
		public string PostChequeAccountNumber { get; set; } = "";
		public VCurrency Currency { get; set; }
		public bool HasCurrency { get { return Currency != null; } set { if (!value) Currency = null; } }

		public BankAddress() { }
		public BankAddress(BankAddress other) {
			if (other == null) return;
			Id = other.Id; IsDefault = other.IsDefault;
			BankOfBankAddress = other.BankOfBankAddress == null ? null : new Bank(other.BankOfBankAddress);
			SepaMandate = other.SepaMandate; SepaMandateDate = other.SepaMandateDate;
			BasicDirectDebit = other.BasicDirectDebit; OneOffDirectDebit = other.OneOffDirectDebit;
			CreditorIdentifier = other.CreditorIdentifier; AccountNumber = other.AccountNumber;
			MemberNumber = other.MemberNumber; PostChequeAccountNumber = other.PostChequeAccountNumber;
			Currency = other.Currency == null ? null : new VCurrency(other.Currency);
		}

		public bool IsNew() { return string.IsNullOrEmpty(Id); }

		/// <summary>Columns: Id, AccountId, Currency, AccountNumber (IBAN), BankName, BankCode, Swift, Branch, Country, PostChequeAccount, MemberNumber, Default, SepaMandate, SepaMandateDate, BasicDirectDebit, OneOffDirectDebit, CreditorIdentifier.</summary>
		internal static BankAddress FromRecord(Record r, string prefix = "") {
			BankAddress b = new BankAddress();
			b.Id = prefix == "" ? r.Id : r.Get(prefix + "Id");
			b.IsDefault = r.GetBool(prefix + "Default");
			b.AccountNumber = r.Get(prefix + "AccountNumber");
			b.PostChequeAccountNumber = r.Get(prefix + "PostChequeAccount");
			b.MemberNumber = r.Get(prefix + "MemberNumber");
			b.SepaMandate = r.Get(prefix + "SepaMandate");
			b.SepaMandateDate = r.GetDate(prefix + "SepaMandateDate") ?? DateTime.MinValue;
			b.BasicDirectDebit = r.GetBool(prefix + "BasicDirectDebit");
			b.OneOffDirectDebit = r.GetBool(prefix + "OneOffDirectDebit");
			b.CreditorIdentifier = r.Get(prefix + "CreditorIdentifier");
			b.Currency = PaData.Currency(r.Get(prefix + "Currency"));
			CountryShort country = new CountryShort { ISOCode = r.Get(prefix + "Country") };
			b.BankOfBankAddress = new Bank { Name = r.Get(prefix + "BankName"), SortingCode = r.Get(prefix + "BankCode"), Swift = r.Get(prefix + "Swift"),
				Branch = r.Get(prefix + "Branch"), OtherReference = r.Get(prefix + "AccountNumber"), Country = country,
				PostalAddress = new PostalAddress { Country = country, Town = r.Get(prefix + "BankTown") } };
			return b;
		}

		internal void ToRecord(Record r, string prefix) {
			r.Set(prefix + "Id", Id); r.Set(prefix + "AccountNumber", AccountNumber); r.Set(prefix + "PostChequeAccount", PostChequeAccountNumber);
			r.Set(prefix + "MemberNumber", MemberNumber); r.Set(prefix + "SepaMandate", SepaMandate); r.Set(prefix + "SepaMandateDate", PaData.D(SepaMandateDate));
			r.Set(prefix + "BasicDirectDebit", BasicDirectDebit); r.Set(prefix + "OneOffDirectDebit", OneOffDirectDebit);
			r.Set(prefix + "CreditorIdentifier", CreditorIdentifier); r.Set(prefix + "Currency", Currency?.Code);
			r.Set(prefix + "BankName", BankOfBankAddress?.Name); r.Set(prefix + "BankCode", BankOfBankAddress?.SortingCode);
			r.Set(prefix + "Swift", BankOfBankAddress?.Swift); r.Set(prefix + "Branch", BankOfBankAddress?.Branch);
			r.Set(prefix + "Country", BankOfBankAddress?.Country?.ISOCode);
		}

		public override string ToString() { return (BankOfBankAddress?.Name ?? "") + " " + (AccountNumber.Length > 0 ? AccountNumber : PostChequeAccountNumber); }
	}
}
