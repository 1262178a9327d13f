// Replacement of the BaseWrapper library for this module: the "no filter data" type argument of the list states.
namespace BaseWrapper {
	public partial class EmptyData {
	}
}
