// Replacement of the VPersonalAccStringLists library for this module: the kinds of a KSeF number (index 0: none).
using PersonalAccWrapper;

namespace VPersonalAccStringLists {
	public partial class KsefNumberTypeStringList : EnumStringList<KsefNumberTypeEnum> {
		public KsefNumberTypeStringList() : base(new[] { "", "KSeF number", "Offline number" },
			new[] { KsefNumberTypeEnum.NONE, KsefNumberTypeEnum.KSEF, KsefNumberTypeEnum.OFFLINE }) { }
	}
}
