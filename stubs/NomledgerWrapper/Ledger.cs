using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace NomledgerWrapper {
	public partial class Ledger {
		public BaseWrapper.ObjectID GetObjectID() { return default; }
	}
}
