using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace VPersonalAccountDialogs {
	public partial class TVSelectEInvoiceForm : VarCom10.TVForm {
		public PersonalAccWrapper.EInvoice GetSelectedEInvoice() { return default; }
		public PersonalAccWrapper.EInvoiceArchive GetEInvoiceArchive() { return default; }
		public void Init(FrameworkWrapper.CompanyShort a0) { }
	}
}
