using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace VarCom10 {
	public partial class VDataSource<T> {
		public PersonalAccWrapper.InvoiceOrCreditNoteTransaction GetSelected() { return default; }
		public T GetSelectedData() { return default; }
	}
}
