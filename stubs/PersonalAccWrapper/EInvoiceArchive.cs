// Replacement of the PersonalAccWrapper library for this module: the e-invoice archive (einvoices table: FileName, UStID, ReferenceNumber, DocumentDate, Type, Currency, TaxDate, ValueDate,
// OrderNumber, Note, Amount, IBAN); reached only behind a licence the stand-in refuses.
using System.Linq;
using Stubs;

namespace PersonalAccWrapper {
	public partial class EInvoiceArchive {
		private readonly EInvoice mInvoice;
		public EInvoiceArchive(EInvoice invoice) { mInvoice = invoice; }
		/// <summary>The data read from the archived file's row (empty when the archive has no such file).</summary>
		public EInvoiceData GetEInvoiceData() {
			string file = mInvoice == null ? "" : (string)mInvoice.GetFileName();
			return new EInvoiceData(Store.Where("einvoices", r => r.Get("FileName") == file).FirstOrDefault());
		}
	}
}
