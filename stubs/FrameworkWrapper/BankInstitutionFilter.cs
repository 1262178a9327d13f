using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace FrameworkWrapper {
	public partial class BankInstitutionFilter : System.IDisposable {
		public void SetIsoCountry(BaseWrapper.VString a0) { }
		public void Dispose() { }
	}
}
