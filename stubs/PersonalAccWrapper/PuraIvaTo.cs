// Replacement of the PersonalAccWrapper library for this module: the link of a correction document to the invoice or credit note it corrects.
using BaseWrapper;

namespace PersonalAccWrapper {
	public partial class PuraIvaTo : BWBoInterface, System.IDisposable {
		public string OidInvoiceOrCreditNote { get; private set; } = "";

		public PuraIvaTo() { }
		public PuraIvaTo(PuraIvaTo other) { if (other != null) Assign(other); }
		public void Assign(BWBoInterface other) { PuraIvaTo o = other as PuraIvaTo; if (o != null) OidInvoiceOrCreditNote = o.OidInvoiceOrCreditNote; }
		public void SetOidInvoiceOrCreditNote(string oid) { OidInvoiceOrCreditNote = oid ?? ""; }
		public string GetOidInvoiceOrCreditNote() { return OidInvoiceOrCreditNote; }
		public void Dispose() { }
		/// <summary>The reference number of the corrected transaction ("" when it is not stored).</summary>
		public string GetReferenceNumber() { return Stubs.Store.Get("transactions", OidInvoiceOrCreditNote)?.Get("ReferenceNumber") ?? ""; }
	}
}
