using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace VarCom10 {
	public partial class NetHelpers {
		public static bool Designing() { return default; }
		public static bool HasAction(WinForms.ToolStripSplitButton a0) { return default; }
		public static WinForms.DataGridViewTextBoxEditingControl GetFocusedControlUC(WinForms.Form a0) { return default; }
		/// <summary>The action whose ID is name, in any action list of the form; null where there is none.</summary>
		public static Burkovsky.Controls.TTntAction FindActionByName(WinForms.Form form, string name) {
			return FindActionByName((WinForms.Control)form, name);
		}

		private static Burkovsky.Controls.TTntAction FindActionByName(WinForms.Control parent, string name) {
			foreach (WinForms.Control control in parent.Controls) {
				if (control is Burkovsky.Controls.ActionListProvider list) {
					foreach (Burkovsky.Controls.TTntAction action in list.Actions) {
						if (action.ID == name) return action;
					}
				}
				Burkovsky.Controls.TTntAction found = FindActionByName(control, name);
				if (found != null) return found;
			}
			return null;
		}
		public static void delVec<T>(ref List<T> v) { }
	}
}
