// Replacement of the NomledgerWrapper library for this module: which date the tax rate of a tax code is taken from.
namespace NomledgerWrapper {
	public enum BaseDateInvTaxRateEnum {
		BaseDateInvTaxRateTransactionDate = 0,
		Document = 1,
		Tax = 2,
	}
}
