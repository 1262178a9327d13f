// Replacement of the VarCom10 library for this module (H4's piece of VStateGrid): Mono's grid moves its cursor to the first row
// when it is put on a form (binding context) or gets its window; that move is not the user's, so the state keeps its selection.
using System;

namespace VarCom10 {
	public partial class VStateGrid {
		protected override void OnBindingContextChanged(EventArgs e) { KeepSelection(() => base.OnBindingContextChanged(e)); }
		protected override void OnHandleCreated(EventArgs e) { KeepSelection(() => base.OnHandleCreated(e)); }

		private void KeepSelection(Action action) {
			int row = mSelectedRow;
			Quiet(action);
			if (row >= 0 && row < Rows.Count) SelectRow(row);
		}
	}
}
