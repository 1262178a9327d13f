// Replacement of the FrameworkWrapper library for this module: JPK VAT document types.
namespace FrameworkWrapper {
	public enum DocumentTypeJPKVATEnum {
		/// <summary>None of the five types (the default a document without one keeps).</summary>
		DocumentTypeJPKVATEnum_NONE = 0,
		DocumentTypeJPKVATEnum_WEW = 1,
		DocumentTypeJPKVATEnum_RO = 2,
		DocumentTypeJPKVATEnum_FP = 3,
		DocumentTypeJPKVATEnum_MK = 4,
		DocumentTypeJPKVATEnum_VATRR = 5,
	}
}
