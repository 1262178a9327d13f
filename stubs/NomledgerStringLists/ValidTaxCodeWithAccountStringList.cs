using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace NomledgerStringLists {
	public partial class ValidTaxCodeWithAccountStringList : VarCom10.TVStringList {
		public void GetTaxCode(ref NomledgerWrapper.TaxCode a0, int a1) { }
	}
}
