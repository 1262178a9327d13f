// Replacement of the PersonalAccWrapper library for this module: an open down-payment item of a customer (an openitems row with DownPayment = 1) as the final-invoice grid shows it.
using BaseWrapper;
using Stubs;

namespace PersonalAccWrapper {
	public partial class DownPaymentOpenItemData {
		public string ObjectID { get; set; } = "";
		internal string CompanyId = "", AccountId = "";
		public string ProcessId { get; set; } = "";
		public string DocumentTypeCode { get; set; } = "";
		public string ReferenceNumber { get; set; } = "";
		public VDate DocumentDate { get; set; } = new VDate();
		public string CurrencyCode { get; set; } = "";
		public VFixed DiscountAmount { get; set; }
		public bool HasDiscountAmount { get { return DiscountAmount != null; } set { if (!value) DiscountAmount = null; } }
		public string TaxCodeCode { get; set; } = "";
		public string Description { get; set; } = "";
		public string CostUnitCode { get; set; } = "";
		public decimal PaymentAmount { get; set; }
		public decimal SettlementAmount { get; set; }
		public decimal OpenAmount { get; set; }
		public int CurrencyDecimalplaces { get; set; } = -2;

		public DownPaymentOpenItemData() { }
		public DownPaymentOpenItemData(DownPaymentOpenItemData o) {
			ObjectID = o.ObjectID; CompanyId = o.CompanyId; AccountId = o.AccountId; ProcessId = o.ProcessId; DocumentTypeCode = o.DocumentTypeCode;
			ReferenceNumber = o.ReferenceNumber; DocumentDate = new VDate(o.DocumentDate); CurrencyCode = o.CurrencyCode;
			DiscountAmount = o.DiscountAmount == null ? null : new VFixed(o.DiscountAmount); TaxCodeCode = o.TaxCodeCode; Description = o.Description;
			CostUnitCode = o.CostUnitCode; PaymentAmount = o.PaymentAmount; SettlementAmount = o.SettlementAmount; OpenAmount = o.OpenAmount;
			CurrencyDecimalplaces = o.CurrencyDecimalplaces;
		}

		/// <summary>From an openitems row: Amount is the paid down payment, OpenAmount what is left; the settlement starts at the open amount.</summary>
		internal DownPaymentOpenItemData(Record r) {
			ObjectID = r.Id; CompanyId = r.Get("CompanyId"); AccountId = r.Get("AccountId"); ProcessId = r.Get("ProcessId");
			DocumentTypeCode = r.Get("DocumentType"); ReferenceNumber = r.Get("ReferenceNumber"); DocumentDate = r.Date("DocumentDate");
			CurrencyCode = r.Get("Currency"); DiscountAmount = r.Get("Discount").Length > 0 ? r.Fix("Discount") : null;
			TaxCodeCode = r.Get("TaxCode"); Description = r.Get("Description"); CostUnitCode = r.Get("CostUnit");
			PaymentAmount = r.GetDecimal("Amount"); OpenAmount = r.GetDecimal("OpenAmount"); SettlementAmount = OpenAmount;
			CurrencyDecimalplaces = PaData.DecimalPlaces(CurrencyCode);
		}
	}
}
