// Replacement of the PersonalAccWrapper library for this module: one open item (instalment) of a personal account entry: amount, due date, term, discounts, payment type, bank.
using System;
using System.Collections.Generic;
using System.Linq;
using BaseWrapper;

namespace PersonalAccWrapper {
	public partial class OpenItemData {
		public decimal Amount { get; set; }
		public DateTime DueDate { get; set; }
		public ObjectID OidTermOfPayment { get; set; }
		public bool HasOidTermOfPayment { get { return OidTermOfPayment != null && !OidTermOfPayment.IsEmpty(); } set { if (!value) OidTermOfPayment = null; } }
		private List<OpenItemDiscount> mDiscounts = new List<OpenItemDiscount>();
		/// <summary>As in the library, the list handed out and the one taken in are copies: a caller may release its own.</summary>
		public List<OpenItemDiscount> Discounts { get { return Copy(mDiscounts); } set { mDiscounts = Copy(value); } }
		public PaymentTypeEnum PaymentType { get; set; }
		public BankAddress BankAddress { get; set; }
		public bool HasBankAddress { get { return BankAddress != null; } set { if (!value) BankAddress = null; } }
		public string Details { get; set; } = "";
		public string OpenItemNote { get; set; } = "";

		public OpenItemData() { }
		public OpenItemData(OpenItemData other) {
			if (other == null) return;
			Amount = other.Amount; DueDate = other.DueDate; PaymentType = other.PaymentType;
			OidTermOfPayment = other.OidTermOfPayment == null ? null : new ObjectID((string)other.OidTermOfPayment);
			Discounts = other.Discounts;
			BankAddress = other.BankAddress == null ? null : new BankAddress(other.BankAddress);
			Details = other.Details; OpenItemNote = other.OpenItemNote;
		}

		private static List<OpenItemDiscount> Copy(List<OpenItemDiscount> discounts) { return discounts?.Select(d => new OpenItemDiscount(d)).ToList() ?? new List<OpenItemDiscount>(); }
	}
}
