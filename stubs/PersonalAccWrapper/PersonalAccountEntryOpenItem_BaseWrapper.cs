using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace PersonalAccWrapper {
	public partial class PersonalAccountEntryOpenItem_BaseWrapper : System.IDisposable {
		public void Assign(BaseWrapper.BWBoInterface a0) { }
		public void Dispose() { }
	}
}
