// Replacement of the NomledgerWrapper library for this module: the transaction kinds a reference number is checked for.
namespace NomledgerWrapper {
	public enum TransactionTypeEnum {
		TRANSTYPE_AREDINVNO = 0,
		TRANSTYPE_APREDINVNO = 1,
	}
}
