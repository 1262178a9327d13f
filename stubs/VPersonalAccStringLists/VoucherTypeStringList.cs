// Replacement of the VPersonalAccStringLists library for this module: the voucher types a transaction search can ask for (index 0: all).
using PersonalAccWrapper;

namespace VPersonalAccStringLists {
	public partial class VoucherTypeStringList : EnumStringList<VoucherTypeEnum> {
		public VoucherTypeStringList() : base(new[] { "All", "Invoice", "Credit note", "Final invoice", "Final credit note" },
			new[] { VoucherTypeEnum.ALL, VoucherTypeEnum.INVOICE, VoucherTypeEnum.CREDITNOTE, VoucherTypeEnum.FINAL_INVOICE, VoucherTypeEnum.FINAL_CREDITNOTE }) { }
	}
}
