// Replacement of the PersonalAccWrapper library for this module: a term of payment (termsofpayment table): net days, up to three cash discounts, payment type, instalments.
using System;
using System.Collections.Generic;
using System.Linq;
using BaseWrapper;
using Stubs;

namespace PersonalAccWrapper {
	/// <summary>Columns: Id, CompanyId, Code, Description, NetDays, Discount1Days, Discount1Percent, Discount2Days, Discount2Percent,
	/// Discount3Days, Discount3Percent, PaymentType, Instalments (count; &gt; 1 = paid in instalments by amount), InstalmentDays.</summary>
	public partial class TermOfPayment : IDisposable {
		internal Record R;

		public TermOfPayment() { R = new Record(); }
		public TermOfPayment(TermOfPayment other) { R = new Record(other?.R ?? new Record()); }
		internal TermOfPayment(Record r) { R = new Record(r); }

		public static TermOfPayment GetTermOfPayment(string id) {
			Record r = Store.Get("termsofpayment", id);
			if (r == null) throw PaData.Error("TermOfPayment", 1);
			return new TermOfPayment(r);
		}

		public static List<TermOfPayment> GetTermsOfPayment(string companyId) {
			return Store.Where("termsofpayment", r => r.Get("CompanyId") == companyId).OrderBy(r => r.Get("Code")).Select(r => new TermOfPayment(r)).ToList();
		}

		public ObjectID GetObjectID() { return new ObjectID(R.Id); }
		public bool IsNew() { return string.IsNullOrEmpty(R.Id); }
		public VString GetCode() { return new VString(R.Get("Code")); }
		public VString GetLocalizedDescription() { return new VString(R.Get("Description")); }
		public PaymentTypeEnum GetPaymentType() { return PaData.Enum(R.Get("PaymentType"), PaymentTypeEnum.NONE); }
		public int GetNetDays() { return R.GetInt("NetDays"); }
		public int GetInstalmentCount() { return Math.Max(1, R.GetInt("Instalments")); }
		public int GetInstalmentDays() { return R.GetInt("InstalmentDays"); }
		public bool IsInstalmentByAmountPaymentCondition() { return R.GetInt("Instalments") > 1; }
		public int GetDiscountDays(int n) { return R.GetInt("Discount" + n + "Days"); }
		public decimal GetDiscountPercent(int n) { return R.GetDecimal("Discount" + n + "Percent"); }

		/// <summary>The discount percent for a payment on paymentDate of an item based on baseDate: the first tier whose days are not yet over.</summary>
		public VFixed GetPercentDiscount(VDate baseDate, VDate paymentDate) {
			DateTime? b = PaData.D(baseDate), p = PaData.D(paymentDate);
			int days = b.HasValue && p.HasValue ? (int)(p.Value - b.Value).TotalDays : 0;
			for (int n = 1; n <= 3; n++)
				if (GetDiscountPercent(n) != 0m && days <= GetDiscountDays(n)) return new VFixed(GetDiscountPercent(n));
			return new VFixed(0m);
		}

		public void Dispose() { }
	}
}
