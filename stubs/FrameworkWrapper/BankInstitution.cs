using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace FrameworkWrapper {
	public partial class BankInstitution : System.IDisposable {
		public string GetBankCodeNumber() { return default; }
		public string GetBic() { return default; }
		public FrameworkWrapper.CountryShort GetCountry() { return default; }
		public string GetIsoCountry() { return default; }
		public BaseWrapper.VString GetCode() { return default; }
		public void Dispose() { }
	}
}
