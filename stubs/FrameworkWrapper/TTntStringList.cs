using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace FrameworkWrapper {
	public partial class TTntStringList {
		public void Add(string a0) { }
		public List<string> Strings { get; }
	}
}
