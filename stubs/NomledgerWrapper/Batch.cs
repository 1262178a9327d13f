using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace NomledgerWrapper {
	public partial class Batch {
		public bool IsClosed { get; set; }
	}
}
