using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace VPersonalAccStringLists {
	public partial class CurrentTermOfPaymentWithoutInstalmentStringList : VPersonalAccStringLists.TermOfPaymentStringListBase {
		public CurrentTermOfPaymentWithoutInstalmentStringList(bool a0) { }
	}
}
