using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace FrameworkWrapper {
	public partial class CompanyShort {
		public BaseWrapper.JurisdictionEnum Jurisdiction { get; set; }
		public BaseWrapper.ObjectID ObjectID { get; set; }
		public FrameworkWrapper.Language Language { get; set; }
		public FrameworkWrapper.PostalAddress PostalAddress { get; set; }
	}
}
