// Replacement of the VarCom10 library for this module: a combo box that can show a string list (VItems) and reload it.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VarCom10 {
	public partial class TVComboBox : ComboBox {
		private TVStringList mVItems;
		private bool mRequired;
		private Color mRequiredColor;

		// Looks only.
		public Color AdditionalColor { get; set; }
		public char Delimiter { get; set; }
		public int DropDownColumns { get; set; }
		public string LicenseCode { get; set; }

		/// <summary>The height of an item of an owner-drawn list; as in Windows, a plain list keeps the height of its font.</summary>
		public new int ItemHeight { get { return base.ItemHeight; } set { if (DrawMode != DrawMode.Normal) base.ItemHeight = value; } }
		public bool Required { get { return mRequired; } set { mRequired = value; TVEdit.ApplyRequired(this, mRequired, mRequiredColor); } }
		public Color RequiredColor { get { return mRequiredColor; } set { mRequiredColor = value; TVEdit.ApplyRequired(this, mRequired, mRequiredColor); } }
		/// <summary>The selected index (-1 = none); an index outside the items selects nothing.</summary>
		public int ItemIndex { get { return SelectedIndex; } set { SelectedIndex = value >= 0 && value < Items.Count ? value : -1; } }

		/// <summary>The string list shown; setting it refills the items and clears the selection.</summary>
		public TVStringList VItems { get { return mVItems; } set { if (value == null && mVItems == null) return; mVItems = value; Fill(); SelectedIndex = -1; } }

		/// <summary>Raised after Reload refilled the items.</summary>
		public event EventHandler AfterReload;

		/// <summary>Reloads the string list from the data and refills the items, keeping the selected text when it is still there.</summary>
		public void Reload() {
			if (mVItems == null) return;
			string selected = SelectedIndex >= 0 ? Items[SelectedIndex].ToString() : null;
			mVItems.Reload();
			Fill();
			SelectedIndex = selected == null ? -1 : mVItems.Strings.IndexOf(selected);
			AfterReload?.Invoke(this, EventArgs.Empty);
		}

		/// <summary>As in Windows, a selection changed by the user's keys (a typed first letter too) is committed like one picked with the mouse.</summary>
		protected override void OnKeyDown(KeyEventArgs e) {
			int index = SelectedIndex;
			base.OnKeyDown(e);
			if (SelectedIndex != index) OnSelectionChangeCommitted(EventArgs.Empty);
		}

		protected override void OnKeyPress(KeyPressEventArgs e) {
			int index = SelectedIndex;
			base.OnKeyPress(e);
			if (SelectedIndex != index) OnSelectionChangeCommitted(EventArgs.Empty);
		}

		private void Fill() {
			BeginUpdate();
			Items.Clear();
			if (mVItems != null) Items.AddRange(mVItems.Strings.ToArray());
			EndUpdate();
		}
	}
}
