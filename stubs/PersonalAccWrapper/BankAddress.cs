using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace PersonalAccWrapper {
	public partial class BankAddress {
		public FrameworkWrapper.Bank BankOfBankAddress { get; set; }
		public string SepaMandate { get; set; }
		public System.DateTime SepaMandateDate { get; set; }
		public bool BasicDirectDebit { get; set; }
		public bool OneOffDirectDebit { get; set; }
		public string CreditorIdentifier { get; set; }
		public string AccountNumber { get; set; }
		public string MemberNumber { get; set; }
		public string PostChequeAccountNumber { get; set; }
		public bool HasCurrency { get; set; }
		public BankAddress() { }
		public BankAddress(PersonalAccWrapper.BankAddress a0) { }
		public bool IsNew() { return default; }
		public FrameworkWrapper.VCurrency Currency { get; set; }
	}
}
