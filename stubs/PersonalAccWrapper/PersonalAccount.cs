// Replacement of the PersonalAccWrapper library for this module: a customer or supplier (personalaccounts table) with its addresses, bank addresses, notes, defaults and credit limit.
using System;
using System.Collections.Generic;
using System.Linq;
using BaseWrapper;
using FrameworkWrapper;
using NomledgerWrapper;
using Stubs;

namespace PersonalAccWrapper {
	/// <summary>Columns: Id, CompanyId, Code, Type (CUSTOMER/SUPPLIER), OneOff, ShortAddress, Name, Street, ZipCode, Town, Country, EcTaxNumber,
	/// Currency, TaxCode, TermOfPayment (id), PaymentType, CreditLimit, ControlAccount, DefaultAccount, CostCentre, TaxRegister,
	/// PaymentDetailsCode, ExcludeCentralizedPayment, MemberNumber, Jpk_TP, JpkDocType, ForcedPayment, Delivery*/Dunning* address columns.
	/// Notes: accountnotes table (AccountId, Text); bank addresses: bankaddresses table (AccountId, ...).</summary>
	public partial class PersonalAccount : IDisposable {
		internal Record R;

		public PersonalAccount() { R = new Record(); }
		public PersonalAccount(PersonalAccount other) { R = new Record(other?.R ?? new Record()); }
		internal PersonalAccount(Record r) { R = new Record(r ?? new Record()); }
		/// <summary>The full account of a short one (an empty account for a new one).</summary>
		public PersonalAccount(PersonalAccountShort account) { R = new Record(account == null ? new Record() : Store.Get("personalaccounts", account.R.Id) ?? account.R); }

		public static PersonalAccount GetPersonalAccount(string id) {
			Record r = Store.Get("personalaccounts", id);
			if (r == null) throw PaData.Error("PersonalAccount", 1);
			return new PersonalAccount(r);
		}

		/// <summary>The accounts a filter selects, ordered by code.</summary>
		public static List<PersonalAccount> GetPersonalAccounts(PersonalAccountFilter filter) {
			return Store.Where("personalaccounts", filter.Matches).OrderBy(r => r.Get("Code")).Select(r => new PersonalAccount(r)).ToList();
		}

		public void Assign(PersonalAccount other) { R = new Record(other.R); }
		public bool IsEqual(PersonalAccount other) { return other != null && R.Id == other.R.Id; }
		public ObjectID GetObjectID() { return new ObjectID(R.Id); }
		public bool IsNew() { return string.IsNullOrEmpty(R.Id); }
		public bool IsCustomer() { return IsCustomer(R); }
		internal static bool IsCustomer(Record r) { return PaData.Enum(r.Get("Type"), PersonalAccountTypeEnum.CUSTOMER) == PersonalAccountTypeEnum.CUSTOMER; }
		public bool IsOneOffAccount() { return R.GetBool("OneOff"); }
		public string GetCode() { return R.Get("Code"); }
		public string GetName() { return R.Get("Name"); }
		public string GetShortAddress() { return R.Get("ShortAddress"); }
		public string GetCompanyId() { return R.Get("CompanyId"); }
		public decimal GetCreditLimit() { return R.GetDecimal("CreditLimit"); }
		public PersonalAccountShort GetPersonalAccountShort() { return new PersonalAccountShort(R); }
		public PersonalAccountAddress GetPersonalAccountAddress() { return PersonalAccountAddress.FromRecord(R, ""); }
		public PaymentTypeEnum GetPaymentType() { return PaData.Enum(R.Get("PaymentType"), PaymentTypeEnum.NONE); }
		public string GetPaymentDetailsCode() { return R.Get("PaymentDetailsCode"); }
		public bool GetExcludeFromCentralizedPayment() { return R.GetBool("ExcludeCentralizedPayment"); }
		public bool GetJpk_TP() { return R.GetBool("Jpk_TP"); }
		/// <summary>No analysis-code presets are kept for accounts in this replacement's data.</summary>
		public List<AnalysisCodePreset> GetAnalysisPresets() { return new List<AnalysisCodePreset>(); }

		public bool HasCostProfitCenter() { return R.Get("CostCentre").Length > 0; }
		public object GetCostProfitCenter() { return R.Get("CostCentre"); }
		public bool HasTaxRegister() { return R.Get("TaxRegister").Length > 0; }
		public object GetTaxRegister() { return R.Get("TaxRegister"); }

		public bool HasDefaultAccount() { return R.Get("DefaultAccount").Length > 0; }
		public NominalLedgerItemMedium GetDefaultAccount() { return PaData.NlAccount(GetCompanyId(), R.Get("DefaultAccount")); }
		/// <summary>The account's control account (the data keeps one for every date and year).</summary>
		public NominalLedgerItemMedium GetControlAccount(VDate transactionDate, ObjectID financialYearId) {
			return PaData.NlAccount(GetCompanyId(), R.Get("ControlAccount"));
		}

		public bool HasDefaultTaxCode() { return R.Get("TaxCode").Length > 0; }
		public TaxCode GetDefaultTaxCode() { return PaData.TaxCode(GetCompanyId(), R.Get("TaxCode")); }
		public bool HasDefaultTermOfPayment() { return Store.Get("termsofpayment", R.Get("TermOfPayment")) != null; }
		public TermOfPayment GetDefaultTermOfPayment() { return TermOfPayment.GetTermOfPayment(R.Get("TermOfPayment")); }

		/// <summary>The account's currency, else the base currency of its company.</summary>
		public VCurrency GetDefaultCurrency() {
			string code = R.Get("Currency");
			return PaData.Currency(code.Length > 0 ? code : PaData.BaseCurrency(GetCompanyId()));
		}

		public List<BankAddress> GetBankAddresses() {
			return Store.Where("bankaddresses", b => b.Get("AccountId") == R.Id).Select(b => BankAddress.FromRecord(b)).ToList();
		}
		/// <summary>The bank address marked Default, else the first one, else null.</summary>
		public BankAddress GetDefaultBankAddress() {
			List<BankAddress> banks = GetBankAddresses();
			return banks.FirstOrDefault(b => b.IsDefault) ?? banks.FirstOrDefault();
		}
		/// <summary>The default bank address among those in the currency, else the account's default bank address.</summary>
		public BankAddress GetDefaultBankAddressForCurrency(VCurrency currency) {
			List<BankAddress> banks = GetBankAddresses().Where(b => currency != null && b.HasCurrency && b.Currency.Code == currency.Code).ToList();
			return banks.FirstOrDefault(b => b.IsDefault) ?? banks.FirstOrDefault() ?? GetDefaultBankAddress();
		}

		public List<Note> GetNotes() {
			return Store.Where("accountnotes", n => n.Get("AccountId") == R.Id).Select(n => new Note(n.Get("Text"))).ToList();
		}

		public personalacc.SupplierSpecificData GetSupplierSpecificData() {
			personalacc.SupplierSpecificData d = new personalacc.SupplierSpecificData();
			d.ForcedPayment = R.GetBool("ForcedPayment");
			if (R.Get("JpkDocType").Length > 0) d.JpkDocType = PaData.Enum(R.Get("JpkDocType"), JPKDocTypeEnum.DOCTYPE_VAT_RR);
			if (R.Get("MemberNumber").Length > 0) d.EsrPayment = new EsrPayment { UserNumber = R.Get("MemberNumber") };
			return d;
		}

		/// <summary>True when the account's open balance up to the date (without one, the end of the financial year; base currency)
		/// is above its credit limit; no limit, no overdraft.</summary>
		public bool CheckPersonalAccountOverdrawn(VDate date, ObjectID financialYearId) {
			decimal limit = GetCreditLimit();
			return limit > 0m && PersonalBalance.OpenBalance(R.Id, null, PaData.D(date) ?? PaData.FinancialYearEnd(PaData.S(financialYearId))) > limit;
		}

		/// <summary>The due date and discount dates of an account's item based on valueDate; without a term, the account's default term.</summary>
		public static DueDataResult GetDueData(VDate valueDate, ObjectID personalAccountOid, TermOfPayment termOfPayment) {
			TermOfPayment term = termOfPayment;
			if (term == null || term.IsNew()) {
				Record a = Store.Get("personalaccounts", PaData.S(personalAccountOid));
				Record t = a == null ? null : Store.Get("termsofpayment", a.Get("TermOfPayment"));
				term = t == null ? null : new TermOfPayment(t);
			}
			return new DueDataResult(PaData.D(valueDate), term);
		}

		public void Dispose() { }
	}
}
