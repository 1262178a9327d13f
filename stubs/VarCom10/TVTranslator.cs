using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace VarCom10 {
	public partial class TVTranslator : System.Windows.Forms.Control {
		public WinForms.BorderStyle BorderStyle { get; set; }
		public string DifferentParent { get; set; }
		public string Module { get; set; }
		public void BeginInit() { }
		public void EndInit() { }
		public void Register(FrameworkWrapper.TTntStringList a0, string a1) { }
		public event VarCom10.TVStartTranslateEvent OnStartTranslate;
		public WinForms.Control ParentControl { get; set; }
	}
}
