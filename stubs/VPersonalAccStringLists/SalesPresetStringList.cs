// Replacement of the VPersonalAccStringLists library for this module: the presets of sales entries.
namespace VPersonalAccStringLists {
	public partial class SalesPresetStringList : PresetStringList {
		public SalesPresetStringList(FrameworkWrapper.CompanyShort company, bool withEmpty) : base(company, withEmpty, "SALES") { }
	}
}
