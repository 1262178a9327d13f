using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace PersonalAccWrapper {
	public partial class OpenItemDiscount {
		public int DueDays { get; set; }
		public decimal Percent { get; set; }
		public System.DateTime Date { get; set; }
	}
}
