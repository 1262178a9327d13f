using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace FrameworkWrapper {
	public partial class Company {
		public static FrameworkWrapper.Company GetCompany(BaseWrapper.ObjectID a0) { return default; }
		public string ECCountry { get; set; }
		public bool HasGroup { get; set; }
		public string Note { get; set; }
		public FrameworkWrapper.PostalAddress PostalAddress { get; set; }
	}
}
