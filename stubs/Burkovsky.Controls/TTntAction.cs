// Replacement of the Burkovsky.Controls library for this module: an action that keeps the
// tool strip items and controls bound to it in step (text, enabled, visible, checked) and
// raises Execute when one of them is clicked.
using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;

namespace Burkovsky.Controls {
	public partial class TTntAction : System.ComponentModel.Component {
		private readonly List<System.ComponentModel.Component> mTargets = new List<System.ComponentModel.Component>();
		private string mText = "";
		private string mToolTipText = "";
		private bool mEnabled = true;
		private bool mVisible = true;
		private bool mChecked;

		public string Category { get; set; }
		public string ID { get; set; }
		public WinForms.Keys ShortcutKeys { get; set; }
		public int ImageIndex { get; set; } = -1;
		public VarCom10.TTntActionList ActionList { get; set; }

		public event System.EventHandler Execute;

		public string Text { get { return mText; } set { mText = value ?? ""; Update(); } }
		public string ToolTipText { get { return mToolTipText; } set { mToolTipText = value ?? ""; Update(); } }
		public bool Enabled { get { return mEnabled; } set { mEnabled = value; Update(); } }
		public bool Visible { get { return mVisible; } set { mVisible = value; Update(); } }
		public bool Checked { get { return mChecked; } set { mChecked = value; Update(); } }

		/// <summary>Runs the action as a click on a bound item does; a disabled action does nothing.</summary>
		public void DoExecute() {
			if (mEnabled) Execute?.Invoke(this, EventArgs.Empty);
		}

		internal void Bind(System.ComponentModel.Component target) {
			if (target == null || mTargets.Contains(target)) return;
			mTargets.Add(target);
			if (target is WinForms.ToolStripSplitButton split) split.ButtonClick += OnClick;
			else if (target is WinForms.ToolStripItem item) item.Click += OnClick;
			else if (target is WinForms.Control control) control.Click += OnClick;
			Update();
		}

		internal void Unbind(System.ComponentModel.Component target) {
			if (!mTargets.Remove(target)) return;
			if (target is WinForms.ToolStripSplitButton split) split.ButtonClick -= OnClick;
			else if (target is WinForms.ToolStripItem item) item.Click -= OnClick;
			else if (target is WinForms.Control control) control.Click -= OnClick;
		}

		private void OnClick(object sender, EventArgs e) {
			// A drop-down item that only opens its menu has no click of its own to run.
			if (sender is WinForms.ToolStripDropDownItem dropDown && !(sender is WinForms.ToolStripSplitButton) && dropDown.HasDropDownItems && Execute == null) return;
			DoExecute();
		}

		private void Update() {
			foreach (System.ComponentModel.Component target in mTargets) {
				if (target is WinForms.ToolStripItem item) {
					if (mText.Length > 0) item.Text = mText;
					item.ToolTipText = mToolTipText.Length > 0 ? mToolTipText : mText;
					item.Enabled = mEnabled;
					item.Visible = mVisible;
					if (item is WinForms.ToolStripMenuItem menuItem) menuItem.Checked = mChecked;
					if (item is WinForms.ToolStripButton button) button.Checked = mChecked;
				} else if (target is WinForms.Control control) {
					if (mText.Length > 0 && !(control is WinForms.TextBoxBase)) control.Text = mText;
					control.Enabled = mEnabled;
					control.Visible = mVisible;
					if (control is WinForms.CheckBox checkBox) checkBox.Checked = mChecked;
				}
			}
		}

		protected override void Dispose(bool disposing) {
			if (disposing) {
				foreach (System.ComponentModel.Component target in mTargets.ToArray()) Unbind(target);
			}
			base.Dispose(disposing);
		}
	}
}
