// Replacement of the PersonalAccWrapper library for this module: the delivery address of an open item with its VAT-number check.
using BaseWrapper;
using FrameworkWrapper;

namespace PersonalAccWrapper {
	public partial class DeliveryAddress {
		public PostalAddress PostalAddress { get; set; }
		public bool HasPostalAddress { get { return PostalAddress != null; } set { if (!value) PostalAddress = null; } }
		public string DeliveryEcTaxNumber { get; set; } = "";
		public VATCheck VATCheck { get; set; }
		public bool HasVATCheck { get { return VATCheck != null; } set { if (!value) VATCheck = null; } }

		public DeliveryAddress() { }
		public DeliveryAddress(DeliveryAddress other) {
			if (other == null) return;
			PostalAddress = other.PostalAddress == null ? null : new PostalAddress(other.PostalAddress);
			DeliveryEcTaxNumber = other.DeliveryEcTaxNumber;
			VATCheck = other.VATCheck == null ? null : new VATCheck(other.VATCheck);
		}

		/// <summary>Checks the form of the delivery VAT number (two-letter country prefix and 8 to 12 characters) for a company; no VAT office is asked.</summary>
		public VATCheck CheckVAT(ObjectID companyId) {
			string n = (DeliveryEcTaxNumber ?? "").Replace(" ", "").ToUpperInvariant();
			VATCheck check = new VATCheck();
			check.CheckDate = System.DateTime.Today;
			bool ok = System.Text.RegularExpressions.Regex.IsMatch(n, "^[A-Z]{2}[0-9A-Z]{8,12}$");
			check.VATCheckResult = ok ? VATCheckResultEnum.Valid : VATCheckResultEnum.Invalid;
			check.CheckReturnInfo = n.Length == 0 ? "No VAT number" : ok ? "Format valid: " + n : "Format invalid: " + n;
			VATCheck = check;
			return new VATCheck(check);
		}
	}
}
