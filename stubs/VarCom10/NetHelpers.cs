// Replacement of the VarCom10 library for this module: small helpers for forms, actions and lists.
using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;

namespace VarCom10 {
	public partial class NetHelpers {
		/// <summary>True only inside a forms designer; the running program is never designing.</summary>
		public static bool Designing() { return System.ComponentModel.LicenseManager.UsageMode == System.ComponentModel.LicenseUsageMode.Designtime; }

		/// <summary>Whether an action list of an open form has an action bound to the button.</summary>
		public static bool HasAction(WinForms.ToolStripSplitButton button) {
			foreach (WinForms.Form form in WinForms.Application.OpenForms)
				foreach (Burkovsky.Controls.ActionListProvider list in ActionLists(form))
					if (list.GetAction(button) != null) return true;
			return false;
		}

		/// <summary>The grid cell editor that has the focus in the form; null when the focus is elsewhere.</summary>
		public static WinForms.DataGridViewTextBoxEditingControl GetFocusedControlUC(WinForms.Form form) {
			WinForms.Control control = form.ActiveControl;
			while (control is WinForms.ContainerControl container && container.ActiveControl != null && container.ActiveControl != control) control = container.ActiveControl;
			if (control is WinForms.DataGridView grid) control = grid.EditingControl;
			return control as WinForms.DataGridViewTextBoxEditingControl;
		}

		/// <summary>The action whose ID is name, in any action list of the form; null where there is none.</summary>
		public static Burkovsky.Controls.TTntAction FindActionByName(WinForms.Form form, string name) {
			foreach (Burkovsky.Controls.TTntAction action in GetActions(form))
				if (action.ID == name) return action;
			return null;
		}

		public static IEnumerable<Burkovsky.Controls.TTntAction> GetActions(WinForms.Control parent) {
			foreach (Burkovsky.Controls.ActionListProvider list in ActionLists(parent))
				foreach (Burkovsky.Controls.TTntAction action in list.Actions) yield return action;
		}

		private static IEnumerable<Burkovsky.Controls.ActionListProvider> ActionLists(WinForms.Control parent) {
			foreach (WinForms.Control control in parent.Controls) {
				if (control is Burkovsky.Controls.ActionListProvider list) yield return list;
				foreach (Burkovsky.Controls.ActionListProvider inner in ActionLists(control)) yield return inner;
			}
		}

		/// <summary>Disposes the objects of the list and drops it.</summary>
		public static void delVec<T>(ref List<T> v) {
			if (v == null) return;
			foreach (T item in v) (item as IDisposable)?.Dispose();
			v.Clear();
			v = null;
		}
	}
}
