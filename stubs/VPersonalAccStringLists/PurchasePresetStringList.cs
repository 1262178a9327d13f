// Replacement of the VPersonalAccStringLists library for this module: the presets of purchase entries.
namespace VPersonalAccStringLists {
	public partial class PurchasePresetStringList : PresetStringList {
		public PurchasePresetStringList(FrameworkWrapper.CompanyShort company, bool withEmpty) : base(company, withEmpty, "PURCHASE") { }
	}
}
