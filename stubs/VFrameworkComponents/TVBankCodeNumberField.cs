using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace VFrameworkComponents {
	public partial class TVBankCodeNumberField : VarCom10.TVNumberField {
		public void GetBankInstitution(ref FrameworkWrapper.BankInstitution a0) { }
		public void SetFilter(FrameworkWrapper.BankInstitutionFilter a0) { }
	}
}
