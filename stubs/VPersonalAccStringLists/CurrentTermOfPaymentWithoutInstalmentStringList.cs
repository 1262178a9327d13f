// Replacement of the VPersonalAccStringLists library for this module: the terms of payment of the current company that are not paid in instalments.
namespace VPersonalAccStringLists {
	public partial class CurrentTermOfPaymentWithoutInstalmentStringList : TermOfPaymentStringListBase {
		public CurrentTermOfPaymentWithoutInstalmentStringList(bool withEmpty) : base(withEmpty, false) { }
	}
}
