using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace PersonalAccWrapper {
	public partial class EInvoiceData : System.IDisposable {
		public EInvoiceData(PersonalAccWrapper.EInvoiceData a0) { }
		public string GetUStID() { return default; }
		public string GetReferenceNumber() { return default; }
		public BaseWrapper.VDate GetDocumentDate() { return default; }
		public PersonalAccWrapper.DocumentCategoryArchivEnum GetEInvoiceType() { return default; }
		public bool HasCurrency() { return default; }
		public FrameworkWrapper.VCurrency GetCurrency() { return default; }
		public BaseWrapper.VDate GetTaxDate() { return default; }
		public BaseWrapper.VDate GetValueDate() { return default; }
		public string GetOrderNumber() { return default; }
		public PersonalAccWrapper.Note GetNote() { return default; }
		public bool HasAmount() { return default; }
		public BaseWrapper.VFixed GetAmount() { return default; }
		public BaseWrapper.VString GetIBAN() { return default; }
		public void Dispose() { }
	}
}
