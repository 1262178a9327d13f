using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace PersonalAccWrapper {
	public partial class DownPaymentRequestData {
		public static PersonalAccWrapper.DownPaymentRequestDataCallback GetDownPaymentRequestDatas(PersonalAccWrapper.DownPaymentRequestDataFilter a0) { return default; }
		public string GetProcessID() { return default; }
		public string GetReferenceNumber() { return default; }
		public BaseWrapper.VDate GetDocumentDate() { return default; }
		public BaseWrapper.VDate GetDueDate() { return default; }
		public string GetCurrencyCode() { return default; }
		public BaseWrapper.VFixed GetOriginalAmount() { return default; }
		public BaseWrapper.VFixed GetOpenAmount() { return default; }
		public BaseWrapper.VFixed GetSettlementAmount() { return default; }
		public BaseWrapper.VFixed GetNetAmount() { return default; }
		public BaseWrapper.VFixed GetTaxAmount() { return default; }
		public string GetTaxCode() { return default; }
		public string GetNote() { return default; }
		public int GetDecimalplaces() { return default; }
		public DownPaymentRequestData(PersonalAccWrapper.DownPaymentRequestData a0) { }
		public static PersonalAccWrapper.DownPaymentOpenItemDataCallback GetDownPaymentOpenItemDatas(PersonalAccWrapper.DownPaymentRequestDataFilter a0) { return default; }
		public static List<PersonalAccWrapper.DownPaymentData> GetDownPaymentDatas(FrameworkWrapper.ConversionRate a0, BaseWrapper.VDate a1, BaseWrapper.ObjectID a2, List<PersonalAccWrapper.DownPaymentOpenItemData> a3) { return default; }
	}
}
