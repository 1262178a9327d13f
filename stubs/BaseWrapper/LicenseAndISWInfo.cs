// Replacement of the BaseWrapper library for this module: stand-in for the licence server. No licence is granted
// and none of the customer-specific installations (Dalbeza, DorleBex, Velvitra, EKT CZ ...) is this one.
namespace BaseWrapper {
	public partial class LicenseAndISWInfo {
		private static readonly LicenseAndISWInfo sInstance = new LicenseAndISWInfo();

		public static LicenseAndISWInfo GetLicenseAndISWInfo() { return sInstance; }
		public bool IsLicensed(string licenceCode) { return false; }
		public bool IsDalbeza() { return false; }
		public bool IsDorleBex() { return false; }
		public bool IsVelvitra() { return false; }
		public bool IsEKTCZ(JurisdictionEnum jurisdiction) { return false; }
		public bool NoChangeConversionRateBasedOnTaxPoint() { return false; }
	}
}
