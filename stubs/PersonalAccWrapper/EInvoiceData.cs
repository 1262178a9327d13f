// Replacement of the PersonalAccWrapper library for this module: the data of an archived e-invoice.
using System;
using BaseWrapper;
using FrameworkWrapper;
using Stubs;

namespace PersonalAccWrapper {
	public partial class EInvoiceData : IDisposable {
		private readonly Record R;
		internal EInvoiceData(Record r) { R = new Record(r ?? new Record()); }
		public EInvoiceData(EInvoiceData other) { R = new Record(other.R); }
		public string GetUStID() { return R.Get("UStID"); }
		public string GetReferenceNumber() { return R.Get("ReferenceNumber"); }
		public VDate GetDocumentDate() { return R.Date("DocumentDate"); }
		public DocumentCategoryArchivEnum GetEInvoiceType() { return PaData.Enum(R.Get("Type"), DocumentCategoryArchivEnum.INVOICE); }
		public bool HasCurrency() { return R.Get("Currency").Length > 0; }
		public VCurrency GetCurrency() { return PaData.Currency(R.Get("Currency")); }
		public VDate GetTaxDate() { return R.Date("TaxDate"); }
		public VDate GetValueDate() { return R.Date("ValueDate"); }
		public string GetOrderNumber() { return R.Get("OrderNumber"); }
		public Note GetNote() { return new Note(R.Get("Note")); }
		public bool HasAmount() { return R.Get("Amount").Length > 0; }
		public VFixed GetAmount() { return R.Fix("Amount"); }
		public VString GetIBAN() { return new VString(R.Get("IBAN")); }
		public void Dispose() { }
	}
}
