// Replacement of the VPersonalAccStringLists library for this module: how a cash discount is taken (index 0: no discount, 1: on the total amount, 2: on some splits).
using PersonalAccWrapper;

namespace VPersonalAccStringLists {
	public partial class DiscountTypeStringList : EnumStringList<DiscountTypeEnum> {
		/// <summary>The enum has no "no discount" member, so entry 0 stands for a value outside it.</summary>
		public const DiscountTypeEnum NoDiscount = (DiscountTypeEnum)(-1);

		public DiscountTypeStringList() : base(new[] { "No discount", "Discount on the total amount", "Discount on selected splits" },
			new[] { NoDiscount, DiscountTypeEnum.DISCOUNT_TOTAL_AMOUNT, DiscountTypeEnum.DISCOUNT_SOME_SPLITS }) { }

		/// <summary>INCL_VAT and EXCL_VAT are the other spellings of a discount on the total amount and on some splits.</summary>
		public new int GetIndex(DiscountTypeEnum type) {
			return base.GetIndex(type == DiscountTypeEnum.INCL_VAT ? DiscountTypeEnum.DISCOUNT_TOTAL_AMOUNT : type == DiscountTypeEnum.EXCL_VAT ? DiscountTypeEnum.DISCOUNT_SOME_SPLITS : type);
		}
	}
}
