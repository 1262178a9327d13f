using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace BaseWrapper {
	public partial class LicenseAndISWInfo {
		public static BaseWrapper.LicenseAndISWInfo GetLicenseAndISWInfo() { return default; }
		public bool IsLicensed(string a0) { return default; }
		public bool IsDalbeza() { return default; }
		public bool IsDorleBex() { return default; }
		public bool NoChangeConversionRateBasedOnTaxPoint() { return default; }
		public bool IsVelvitra() { return default; }
		public bool IsEKTCZ(BaseWrapper.JurisdictionEnum a0) { return default; }
	}
}
