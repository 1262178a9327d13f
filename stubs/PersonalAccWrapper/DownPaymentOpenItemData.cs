using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace PersonalAccWrapper {
	public partial class DownPaymentOpenItemData {
		public string ProcessId { get; set; }
		public string DocumentTypeCode { get; set; }
		public string ReferenceNumber { get; set; }
		public BaseWrapper.VDate DocumentDate { get; set; }
		public string CurrencyCode { get; set; }
		public bool HasDiscountAmount { get; set; }
		public BaseWrapper.VFixed DiscountAmount { get; set; }
		public string TaxCodeCode { get; set; }
		public string Description { get; set; }
		public string CostUnitCode { get; set; }
		public decimal PaymentAmount { get; set; }
		public decimal SettlementAmount { get; set; }
		public decimal OpenAmount { get; set; }
		public int CurrencyDecimalplaces { get; set; }
		public DownPaymentOpenItemData(PersonalAccWrapper.DownPaymentOpenItemData a0) { }
		public string ObjectID { get; set; }
	}
}
