using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace FrameworkWrapper {
	public partial class PostalAddress {
		public FrameworkWrapper.CountryShort Country { get; set; }
		public string Name { get; set; }
		public PostalAddress(FrameworkWrapper.PostalAddress a0) { }
		public PostalAddress() { }
		public string Town { get; set; }
	}
}
