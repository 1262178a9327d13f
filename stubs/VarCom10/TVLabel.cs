// Replacement of the VarCom10 library for this module: a label; a click on it focuses its field.
using System;
using System.Windows.Forms;

namespace VarCom10 {
	public partial class TVLabel : Label {
		/// <summary>Cuts a text that does not fit with "...".</summary>
		public bool AutoTruncate { get { return AutoEllipsis; } set { AutoEllipsis = value; } }
		/// <summary>The check box the label belongs to (a click toggles it).</summary>
		public ButtonBase CheckBox { get; set; }
		/// <summary>The field a click on the label focuses.</summary>
		public Control FocusControl { get; set; }
		public AutoSizeMode AutoSizeMode { get; set; }

		protected override void OnClick(EventArgs e) {
			base.OnClick(e);
			if (CheckBox is CheckBox box && box.Enabled) box.Checked = !box.Checked;
			else if (FocusControl != null && FocusControl.CanFocus) FocusControl.Focus();
		}
	}
}
