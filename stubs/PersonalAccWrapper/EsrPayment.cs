using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace PersonalAccWrapper {
	public partial class EsrPayment {
		public string ESRNumber { get; set; }
		public string UserNumber { get; set; }
		public bool UpdatePACode { get; set; }
	}
}
