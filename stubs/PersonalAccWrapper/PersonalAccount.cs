using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace PersonalAccWrapper {
	public partial class PersonalAccount : System.IDisposable {
		public PersonalAccWrapper.BankAddress GetDefaultBankAddress() { return default; }
		public BaseWrapper.ObjectID GetObjectID() { return default; }
		public static PersonalAccWrapper.DueDataResult GetDueData(BaseWrapper.VDate valueDate, BaseWrapper.ObjectID personalAccountOid, PersonalAccWrapper.TermOfPayment termOfPayment) { return default; }
		public bool IsNew() { return default; }
		public NomledgerWrapper.NominalLedgerItemMedium GetControlAccount(BaseWrapper.VDate transactionDate, BaseWrapper.ObjectID financialYearId) { return default; }
		public bool HasDefaultAccount() { return default; }
		public bool IsCustomer() { return default; }
		public bool CheckPersonalAccountOverdrawn(BaseWrapper.VDate a0, BaseWrapper.ObjectID a1) { return default; }
		public List<PersonalAccWrapper.Note> GetNotes() { return default; }
		public bool IsOneOffAccount() { return default; }
		public List<PersonalAccWrapper.BankAddress> GetBankAddresses() { return default; }
		public bool GetJpk_TP() { return default; }
		public PersonalAccWrapper.personalacc.SupplierSpecificData GetSupplierSpecificData() { return default; }
		public void Assign(PersonalAccWrapper.PersonalAccount a0) { }
		public bool IsEqual(PersonalAccWrapper.PersonalAccount a0) { return default; }
		public PersonalAccWrapper.PersonalAccountShort GetPersonalAccountShort() { return default; }
		public bool HasCostProfitCenter() { return default; }
		public object GetCostProfitCenter() { return default; }
		public PersonalAccWrapper.PersonalAccountAddress GetPersonalAccountAddress() { return default; }
		public bool HasDefaultTaxCode() { return default; }
		public PersonalAccWrapper.PaymentTypeEnum GetPaymentType() { return default; }
		public bool HasDefaultTermOfPayment() { return default; }
		public FrameworkWrapper.VCurrency GetDefaultCurrency() { return default; }
		public PersonalAccWrapper.BankAddress GetDefaultBankAddressForCurrency(FrameworkWrapper.VCurrency a0) { return default; }
		public bool HasTaxRegister() { return default; }
		public object GetTaxRegister() { return default; }
		public string GetPaymentDetailsCode() { return default; }
		public bool GetExcludeFromCentralizedPayment() { return default; }
		public List<FrameworkWrapper.AnalysisCodePreset> GetAnalysisPresets() { return default; }
		public string GetCode() { return default; }
		public string GetShortAddress() { return default; }
		public NomledgerWrapper.NominalLedgerItemMedium GetDefaultAccount() { return default; }
		public NomledgerWrapper.TaxCode GetDefaultTaxCode() { return default; }
		public PersonalAccWrapper.TermOfPayment GetDefaultTermOfPayment() { return default; }
		public void Dispose() { }
	}
}
