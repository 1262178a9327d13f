// Replacement of the NomledgerWrapper library for this module: which part of a transaction a posting description comes from.
namespace NomledgerWrapper {
	public enum PostDescriptionAreaEnum {
		PostDescriptionAreaEnum_Invoice = 0,
		PostDescriptionAreaEnum_Payment = 1,
	}
}
