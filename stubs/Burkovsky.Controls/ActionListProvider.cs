// Replacement of the Burkovsky.Controls library for this module: the list of actions of a form
// or frame, and the binding of its tool strip items and controls to them.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using WinForms = System.Windows.Forms;

namespace Burkovsky.Controls {
	public partial class ActionListProvider : System.Windows.Forms.Control {
		private readonly Dictionary<System.ComponentModel.Component, TTntAction> mBindings = new Dictionary<System.ComponentModel.Component, TTntAction>();

		public ActionListProvider() {
			Actions = new TTntActionCollection(this);
			// The list is a component the designers place among the controls; it shows nothing.
			Visible = false;
			Size = new System.Drawing.Size(0, 0);
		}

		public WinForms.ImageList ActionImages { get; set; }
		public TTntActionCollection Actions { get; }

		/// <summary>Binds target to action; null unbinds it.</summary>
		public void SetAction(System.ComponentModel.Component target, TTntAction action) {
			if (target == null) return;
			TTntAction old;
			if (mBindings.TryGetValue(target, out old)) {
				old.Unbind(target);
				mBindings.Remove(target);
			}
			if (action == null) return;
			mBindings[target] = action;
			action.Bind(target);
		}

		public TTntAction GetAction(System.ComponentModel.Component target) {
			TTntAction action;
			return mBindings.TryGetValue(target, out action) ? action : null;
		}
	}

	/// <summary>The actions of one list; an action added here belongs to that list.</summary>
	public class TTntActionCollection : Collection<TTntAction> {
		private readonly ActionListProvider mOwner;

		public TTntActionCollection(ActionListProvider owner) {
			mOwner = owner;
		}

		protected override void InsertItem(int index, TTntAction item) {
			base.InsertItem(index, item);
			item.ActionList = mOwner as VarCom10.TTntActionList;
		}
	}
}
