using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace FrameworkWrapper {
	public partial class CountryShort {
		public bool IsEqual(string a0) { return default; }
		public bool IsEqual(FrameworkWrapper.CountryShort a0) { return default; }
		public bool IsNew() { return default; }
		public string ISOCode { get; set; }
	}
}
