using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace VFrameworkComponents {
	public partial class TVAddressPanel : System.Windows.Forms.UserControl {
		public WinForms.Control DataNameMemo { get; set; }
		public WinForms.Control DataTownEdit { get; set; }
	}
}
