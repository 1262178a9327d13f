// Replacement of the PersonalAccWrapper library for this module: the supplier-only data of an account or open item (forced payment, ESR payment, JPK document type).
namespace PersonalAccWrapper.personalacc {
	public partial class SupplierSpecificData {
		public bool ForcedPayment { get; set; }
		public EsrPayment EsrPayment { get; set; }
		public bool HasEsrPayment { get { return EsrPayment != null; } set { if (!value) EsrPayment = null; } }
		public NomledgerWrapper.JPKDocTypeEnum? JpkDocType { get; set; }

		public SupplierSpecificData() { }
		public SupplierSpecificData(SupplierSpecificData other) {
			if (other == null) return;
			ForcedPayment = other.ForcedPayment;
			EsrPayment = other.EsrPayment == null ? null : new EsrPayment(other.EsrPayment);
			JpkDocType = other.JpkDocType;
		}
	}
}
