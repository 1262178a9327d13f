// Replacement of the VPersonalAccStringLists library for this module: the two kinds of personal account.
using PersonalAccWrapper;

namespace VPersonalAccStringLists {
	public partial class PATypeStringList : EnumStringList<PersonalAccountTypeEnum> {
		public PATypeStringList() : base(new[] { "Customer", "Supplier" },
			new[] { PersonalAccountTypeEnum.CUSTOMER, PersonalAccountTypeEnum.SUPPLIER }) { }
	}
}
