// Replacement of the FrameworkWrapper library for this module: JPK VAT document types.
namespace FrameworkWrapper {
	public enum DocumentTypeJPKVATEnum {
		DocumentTypeJPKVATEnum_WEW = 0,
		DocumentTypeJPKVATEnum_RO = 1,
		DocumentTypeJPKVATEnum_FP = 2,
		DocumentTypeJPKVATEnum_MK = 3,
		DocumentTypeJPKVATEnum_VATRR = 4,
	}
}
