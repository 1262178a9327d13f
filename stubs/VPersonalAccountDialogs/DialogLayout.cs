// Replacement of the VPersonalAccountDialogs library for this module: the common layout of its small dialogs.
using System.Drawing;
using System.Windows.Forms;

namespace VPersonalAccountDialogs {
	internal static class DialogLayout {
		/// <summary>Sizes form as a fixed dialog and docks OK (when accept) and Cancel/Close buttons at the bottom; returns the OK button (null without).</summary>
		public static Button Init(Form form, string caption, int width, int height, bool accept) {
			form.Text = caption;
			form.ClientSize = new Size(width, height);
			form.FormBorderStyle = FormBorderStyle.FixedDialog;
			form.StartPosition = FormStartPosition.CenterParent;
			form.MinimizeBox = form.MaximizeBox = form.ShowInTaskbar = false;
			FlowLayoutPanel bar = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
			Button cancel = new Button { Text = accept ? "Cancel" : "Close", DialogResult = DialogResult.Cancel };
			bar.Controls.Add(cancel);
			form.CancelButton = cancel;
			// Its DialogResult closes only a modal dialog; an info window shown beside the form is closed here.
			cancel.Click += (s, e) => { if (!form.Modal) form.Close(); };
			Button ok = null;
			if (accept) {
				ok = new Button { Text = "OK" };
				bar.Controls.Add(ok);
				form.AcceptButton = ok;
			}
			form.Controls.Add(bar);
			return ok;
		}

		/// <summary>A read-only grid of whole rows with the given column headers, filling form above the buttons; a double click accepts.</summary>
		public static DataGridView Grid(Form form, Button ok, params string[] headers) {
			DataGridView grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
				SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false, RowHeadersVisible = false,
				AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
			foreach (string header in headers) grid.Columns.Add(header, header);
			if (ok != null) grid.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) ok.PerformClick(); };
			form.Controls.Add(grid);
			grid.BringToFront();
			return grid;
		}

		/// <summary>Makes closing an info form only hide it, so the same instance can be shown again.</summary>
		public static void HideOnClose(Form form) {
			form.FormClosing += (s, e) => { if (e.CloseReason == CloseReason.UserClosing) { e.Cancel = true; form.Hide(); } };
		}

		public static T Add<T>(Control parent, T control, int x, int y, int width) where T : Control {
			control.Location = new Point(x, y);
			control.Width = width;
			parent.Controls.Add(control);
			return control;
		}
	}
}
