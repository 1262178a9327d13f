// Replacement of the PersonalAccWrapper library for this module: an archived e-invoice file (reached only behind a licence the stand-in refuses).
using BaseWrapper;

namespace PersonalAccWrapper {
	public partial class EInvoice {
		private readonly string mFileName;
		public EInvoice(string fileName) { mFileName = fileName ?? ""; }
		public VString GetFileName() { return new VString(mFileName); }
	}
}
