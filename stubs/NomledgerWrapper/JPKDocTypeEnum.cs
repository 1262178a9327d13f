// Replacement of the NomledgerWrapper library for this module: the JPK document types the module names.
namespace NomledgerWrapper {
	public enum JPKDocTypeEnum {
		DOCTYPE_VAT_RR = 0,
		DOCTYPE_MK = 1,
	}
}
