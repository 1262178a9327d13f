// Replacement of the BaseWrapper library for this module: the common interface of the business objects (used for Assign).
namespace BaseWrapper {
	public partial interface BWBoInterface {
	}
}
