// Replacement of the VNLAccountOpenItem library for this module: the page of an allocation of nominal account open items.
namespace VNLAccountOpenItem {
	public partial class TVNLAccountOpenItemAllocationDetailPanel : NLTextPanel {
	}
}
