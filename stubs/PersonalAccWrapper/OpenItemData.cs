using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace PersonalAccWrapper {
	public partial class OpenItemData {
		public decimal Amount { get; set; }
		public bool HasOidTermOfPayment { get; set; }
		public BaseWrapper.ObjectID OidTermOfPayment { get; set; }
		public List<PersonalAccWrapper.OpenItemDiscount> Discounts { get; set; }
		public PersonalAccWrapper.PaymentTypeEnum PaymentType { get; set; }
		public bool HasBankAddress { get; set; }
		public PersonalAccWrapper.BankAddress BankAddress { get; set; }
		public string Details { get; set; }
		public string OpenItemNote { get; set; }
		public OpenItemData(PersonalAccWrapper.OpenItemData a0) { }
		public OpenItemData() { }
		public System.DateTime DueDate { get; set; }
	}
}
