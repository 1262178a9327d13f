// Replacement of the NomledgerWrapper library for this module: which date the invoice rate of a tax code is taken from.
namespace NomledgerWrapper {
	public enum BaseDateInvRateEnum {
		BaseDateInvRateTransactionDate = 0,
		Document = 1,
		Tax = 2,
	}
}
