using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace VFrameworkComponents {
	public partial class TVPostalAddressPanel : System.Windows.Forms.UserControl {
		public bool ChildrenEnabled { get; set; }
		public void SetDocumentController(VarCom10.VDocumentController a0) { }
		public void SetPostalAddress(FrameworkWrapper.PostalAddress a0) { }
		public FrameworkWrapper.PostalAddress GetPostalAddress() { return default; }
	}
}
