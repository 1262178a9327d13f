// Replacement of the VarCom10 library for this module: the action list of a form or frame.
using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace VarCom10 {
	public partial class TTntActionList : Burkovsky.Controls.ActionListProvider, ComponentModel.ISupportInitialize {
		public TTntActionList() {
		}

		public TTntActionList(ComponentModel.IContainer container) {
			container?.Add(this);
		}

		public void BeginInit() { }
		public void EndInit() { }
	}
}
