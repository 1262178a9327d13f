using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace FrameworkWrapper {
	public partial class Bank {
		public FrameworkWrapper.PostalAddress PostalAddress { get; set; }
		public FrameworkWrapper.CountryShort Country { get; set; }
		public string SortingCode { get; set; }
		public string Name { get; set; }
		public string Branch { get; set; }
		public string OtherReference { get; set; }
		public string Swift { get; set; }
		public FrameworkWrapper.Language Language { get; set; }
		public Bank() { }
		public Bank(FrameworkWrapper.Bank a0) { }
		public bool HasLanguage { get; set; }
	}
}
