// Replacement of the FrameworkWrapper library for this module: analysis code categories.
namespace FrameworkWrapper {
	public enum AnalysisCodeCategoryEnum {
		CUSTOMER_ACCOUNT = 0,
		VENDOR_ACCOUNT = 1,
	}
}
