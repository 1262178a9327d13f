using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace PersonalAccComponents {
	public partial class TVCurrencyAmountPanel : System.Windows.Forms.UserControl {
		public void SetCurrencyAmount(FrameworkWrapper.VCurrency a0, BaseWrapper.VFixed a1) { }
		public void SetCaption(string a0) { }
	}
}
