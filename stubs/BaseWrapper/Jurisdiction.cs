// Replacement of the BaseWrapper library for this module: what a jurisdiction's law asks of a document
// (data/jurisdictions.tsv, one row a JurisdictionEnum name).
namespace BaseWrapper {
	public partial class Jurisdiction {
		public bool UsesESR { get; set; }
		public bool UsesTaxRegister { get; set; }
		public bool UsesCorrectionDocument { get; set; }
		public bool UsesKsefNumber { get; set; }
		public bool UsesTaxDate { get; set; }
		public bool UsesDeliveryAddress { get; set; }
		public bool UsesJPKVAT { get; set; }
		public bool AllwaysHaveAdditionalTaxEntryForECPurchase { get; set; }
		public bool UsesMultipleTaxCodes { get; set; }

		public Jurisdiction(JurisdictionEnum jurisdiction) {
			Stubs.Record r = Stubs.Store.Get("jurisdictions", jurisdiction.ToString()) ?? new Stubs.Record();
			UsesESR = r.GetBool("UsesESR");
			UsesTaxRegister = r.GetBool("UsesTaxRegister");
			UsesCorrectionDocument = r.GetBool("UsesCorrectionDocument");
			UsesKsefNumber = r.GetBool("UsesKsefNumber");
			UsesTaxDate = r.GetBool("UsesTaxDate");
			UsesDeliveryAddress = r.GetBool("UsesDeliveryAddress");
			UsesJPKVAT = r.GetBool("UsesJPKVAT");
			AllwaysHaveAdditionalTaxEntryForECPurchase = r.GetBool("AllwaysHaveAdditionalTaxEntryForECPurchase");
			UsesMultipleTaxCodes = r.GetBool("UsesMultipleTaxCodes");
		}
	}
}
