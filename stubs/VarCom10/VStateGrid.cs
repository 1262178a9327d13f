// Replacement of the VarCom10 library for this module: the grid of a list state. It holds typed cell values, shows
// them through the state's formatters, and reports selection, edits, picks and double clicks to the state (VState.Grid*).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BaseWrapper;

namespace VarCom10 {
	public partial class VStateGrid : VGrid {
		private VState mState;
		private int mUpdate;
		private int mSelectedRow = -1;
		private string mEditText, mEditRaw;
		private object mEditOld;
		private bool mEditValid, mEditWritten;

		/// <summary>Cursor down in the last row adds a row and tells the state (GridAutoAddRow).</summary>
		public bool AdvancedInsert { get; set; }

		/// <summary>The state whose Grid* hooks the grid calls (null = none).</summary>
		public void SetState(VState state) { mState = state; }

		public void BeginUpdate() { mUpdate++; SuspendLayout(); }
		public void EndUpdate() { if (mUpdate > 0) mUpdate--; ResumeLayout(); Invalidate(); }

		public int GetRowCount() { return Rows.Count; }
		public int GetSelectedRow() { return CurrentCell == null ? -1 : CurrentCell.RowIndex; }
		public void AppendRow(bool last) { Quiet(() => Rows.Add()); }
		/// <summary>Removes a row; the rows the grid always has (RowsCount) are emptied instead.</summary>
		public void RemoveRow(int row) {
			if (row < 0 || row >= Rows.Count) return;
			CancelEdit();
			Quiet(() => {
				if (Rows.Count > RowsCount) Rows.RemoveAt(row);
				else foreach (DataGridViewCell c in Rows[row].Cells) c.Value = null;
			});
			if (mSelectedRow >= Rows.Count) mSelectedRow = -1;
		}
		/// <summary>Back to RowsCount empty rows.</summary>
		public void ClearRows() { CancelEdit(); Quiet(() => { Rows.Clear(); EnsureRows(); }); mSelectedRow = -1; }
		public void SetRowCount(int count) {
			Quiet(() => {
				while (Columns.Count > 0 && Rows.Count < count) Rows.Add();
				while (Rows.Count > Math.Max(count, RowsCount)) Rows.RemoveAt(Rows.Count - 1);
			});
		}
		public void SelectRow(int row) {
			int col = CurrentCell != null && CurrentCell.Visible ? CurrentCell.ColumnIndex : FirstVisibleColumn();
			SelectCellAt(col, row);
		}
		/// <summary>Moves the cursor to the cell without asking the state (it chose the row itself).</summary>
		public void SelectCellAt(int col, int row) {
			if (row < 0 || row >= Rows.Count || col < 0 || col >= Columns.Count || !Columns[col].Visible) return;
			try { Quiet(() => CurrentCell = Rows[row].Cells[col]); } catch (InvalidOperationException) { return; }
			mSelectedRow = row;
		}
		public void SetHeaderText(int col, string text) { if (col >= 0 && col < Columns.Count) Columns[col].HeaderText = text; }
		/// <summary>Makes the column's cells drop-down lists of items (a pick calls GridComboBoxDataChanged).</summary>
		public void SetColumnItems(int col, IEnumerable<string> items) {
			if (Columns[col] is VDataGridEditColumn c) c.Items = items == null ? null : new List<string>(items);
		}

		public void SetCellValue(int col, int row, string value) { SetValue(col, row, value); }
		public void SetCellValue(int col, int row, string value, bool trim) { SetValue(col, row, trim && value != null ? value.Trim() : value); }
		public void SetCellValue(int col, int row, bool value) { SetValue(col, row, value); }
		public void SetCellValue(int col, int row, int value) { SetValue(col, row, value); }
		public void SetCellValue(int col, int row, decimal value) { SetValue(col, row, value); }
		public void SetCellValue(int col, int row, VFixed value) { SetValue(col, row, value == null ? (object)null : value.ToDecimal()); }
		public void SetCellValue(int col, int row, VDate value) { SetValue(col, row, value == null ? DateTime.MinValue : value.ToDateTime()); }
		public void SetCellValue(int col, int row, DateTime value) { SetValue(col, row, value); }

		public object GetCellValue(int col, int row) { return row >= 0 && row < Rows.Count && col >= 0 && col < Columns.Count ? Rows[row].Cells[col].Value : null; }
		/// <summary>The text the cell shows.</summary>
		public string GetCellValueAsString(int col, int row) { return CellText(col, row, GetCellValue(col, row)); }
		public string GetCellValueAsVString(int col, int row) { return GetCellValueAsString(col, row); }
		public bool GetCellValueAsBool(int col, int row) {
			object v = GetCellValue(col, row);
			return v is bool b ? b : v is string s && (s == "X" || s == "1" || s.Equals("true", StringComparison.OrdinalIgnoreCase));
		}
		/// <summary>A number reads as the cell shows it (rounded to the formatter's places), as a typed one is stored.</summary>
		public VFixed GetCellValueAsFixed(int col, int row) {
			object v = GetCellValue(col, row);
			return new VFixed(v is decimal && GetFormatter(col, row) is VFixedCellFormatter f ? VCellFormatter.ParseDecimal(f.Format(v)) : ToDecimal(v));
		}
		public int GetCellValueAsInt(int col, int row) { return (int)ToDecimal(GetCellValue(col, row)); }
		public VDate GetCellValueAsVDate(int col, int row) {
			object v = GetCellValue(col, row);
			DateTime? d = v is DateTime t ? (t == DateTime.MinValue ? (DateTime?)null : t) : VCellFormatter.ParseDate(v as string);
			return new VDate(d);
		}

		private static decimal ToDecimal(object v) {
			switch (v) {
				case decimal m: return m;
				case int i: return i;
				case bool b: return b ? 1 : 0;
				case string s: return VCellFormatter.ParseDecimal(s);
				default: return 0m;
			}
		}

		private void SetValue(int col, int row, object value) {
			if (row < 0 || col < 0 || col >= Columns.Count) return;
			if (row >= Rows.Count) SetRowCount(row + 1);
			Rows[row].Cells[col].Value = value;
			if (CurrentCell == null || CurrentCell.RowIndex != row || CurrentCell.ColumnIndex != col || !IsCurrentCellInEditMode) return;
			// The cell being edited: while it is left the state's value wins, else the editor shows the new value.
			mEditOld = value;
			if (mEditRaw != null) mEditWritten = true;
			else RefreshEdit();
		}

		private void Quiet(Action action) { mUpdate++; try { action(); } finally { mUpdate--; } }

		private int FirstVisibleColumn() {
			foreach (DataGridViewColumn c in Columns) if (c.Visible) return c.Index;
			return -1;
		}

		/// <summary>The state's formatter of the cell: GridGetCellFormatter, else one made from GridGetFormat, else null.</summary>
		private VCellFormatter GetFormatter(int col, int row) {
			if (mState == null) return null;
			VCellFormatter f = mState.GridGetCellFormatter(col, row);
			if (f != null) return f;
			VState.VFormatType type = VState.VFormatType.F_NONE;
			int places = 2;
			mState.GridGetFormat(col, row, ref type, ref places);
			switch (type) {
				case VState.VFormatType.F_DATE: return new VDateCellFormatter();
				case VState.VFormatType.F_BOOLEAN: return new VBoolCellFormatter();
				case VState.VFormatType.F_DECIMAL:
				case VState.VFormatType.AllowNegative:
					VFixedCellFormatter ff = new VFixedCellFormatter();
					ff.SetDecimalPlaces(places);
					ff.SetShowZero(ShowZero);
					return ff;
			}
			return null;
		}

		private string CellText(int col, int row, object value) {
			VCellFormatter f = GetFormatter(col, row);
			if (f != null) return f.Format(value);
			if (!ShowZero && (value is decimal m && m == 0 || value is int i && i == 0)) return "";
			return new VCellFormatter().Format(value);
		}

		private bool IsBoolCell(int col, int row) { return GetCellValue(col, row) is bool || GetFormatter(col, row) is VBoolCellFormatter; }

		private bool IsEditable(int col, int row) {
			return !ReadOnly && !Columns[col].ReadOnly && (mState == null || mState.GridIsCellEditable(col, row));
		}

		protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e) {
			base.OnCellFormatting(e);
			if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
			e.Value = CellText(e.ColumnIndex, e.RowIndex, GetCellValue(e.ColumnIndex, e.RowIndex));
			e.FormattingApplied = true;
			object v = GetCellValue(e.ColumnIndex, e.RowIndex);
			if (v is decimal || v is int) e.CellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			if (mState != null) {
				Color c = e.CellStyle.BackColor;
				mState.GridGetCellColor(e.ColumnIndex, e.RowIndex, ref c);
				e.CellStyle.BackColor = c;
			}
		}

		protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e) {
			base.OnCellPainting(e);
			if (e.RowIndex < 0 || e.ColumnIndex < 0 || GetCellValue(e.ColumnIndex, e.RowIndex) == null) return;
			bool isBool = IsBoolCell(e.ColumnIndex, e.RowIndex);
			string text = e.FormattedValue as string;
			// Mono's text cell takes an "&" as the mark of a mnemonic: a text with one is drawn here as it is.
			if (!isBool && (text == null || text.IndexOf('&') < 0)) return;
			e.Paint(e.ClipBounds, DataGridViewPaintParts.All & ~(DataGridViewPaintParts.ContentForeground | DataGridViewPaintParts.Focus));
			if (isBool) {
				Rectangle box = new Rectangle(e.CellBounds.X + (e.CellBounds.Width - 13) / 2, e.CellBounds.Y + (e.CellBounds.Height - 13) / 2, 13, 13);
				ControlPaint.DrawCheckBox(e.Graphics, box, GetCellValueAsBool(e.ColumnIndex, e.RowIndex) ? ButtonState.Checked | ButtonState.Flat : ButtonState.Normal | ButtonState.Flat);
			} else {
				bool selected = (e.State & DataGridViewElementStates.Selected) != 0 || Rows[e.RowIndex].Cells[e.ColumnIndex].Selected || Rows[e.RowIndex].Selected;
				TextRenderer.DrawText(e.Graphics, text, e.CellStyle.Font, e.CellBounds, selected ? e.CellStyle.SelectionForeColor : e.CellStyle.ForeColor,
					TextFormatFlags.NoPrefix | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
			}
			e.Handled = true;
		}

		protected override void OnCurrentCellChanged(EventArgs e) {
			base.OnCurrentCellChanged(e);
			int row = GetSelectedRow();
			if (mUpdate > 0 || mState == null || row < 0 || row == mSelectedRow) return;
			if (mState.GridSetSelected(row)) mSelectedRow = row;
		}

		protected override void OnCellBeginEdit(DataGridViewCellCancelEventArgs e) {
			base.OnCellBeginEdit(e);
			// Rows and cursor set by code (Quiet, BeginUpdate) start no edit: Mono's editor would take the focus from the field being left.
			if (mUpdate > 0 || !IsEditable(e.ColumnIndex, e.RowIndex) || IsBoolCell(e.ColumnIndex, e.RowIndex) || ItemsOf(e.ColumnIndex) != null) e.Cancel = true;
			mEditText = mEditRaw = null;
			mEditOld = GetCellValue(e.ColumnIndex, e.RowIndex);
		}

		/// <summary>Leaving an edited cell: the state checks (and may change) the text; a refused text keeps the old value.</summary>
		protected override void OnCellValidating(DataGridViewCellValidatingEventArgs e) {
			base.OnCellValidating(e);
			if (!IsCurrentCellInEditMode || e.RowIndex < 0) return;
			mEditRaw = EditingControl != null ? EditingControl.Text : Convert.ToString(e.FormattedValue);
			string text = mEditRaw;
			mEditValid = true;
			mEditText = null;
			mEditWritten = false;
			if (text == CellText(e.ColumnIndex, e.RowIndex, mEditOld)) return;
			mState?.GridEditorExit(e.ColumnIndex, e.RowIndex, ref text, ref mEditValid);
			mEditText = text;
			mEditWritten = false;
		}

		/// <summary>The edited value is in the cell when the cell is reported validated (as the state reads it there).</summary>
		protected override void OnCellValidated(DataGridViewCellEventArgs e) {
			if (mEditRaw != null && !mEditWritten) Rows[e.RowIndex].Cells[e.ColumnIndex].Value = Parsed(e.ColumnIndex, e.RowIndex);
			base.OnCellValidated(e);
		}

		protected override void OnCellEndEdit(DataGridViewCellEventArgs e) {
			base.OnCellEndEdit(e);
			if (mEditRaw == null) return;
			Rows[e.RowIndex].Cells[e.ColumnIndex].Value = mEditWritten ? mEditOld : Parsed(e.ColumnIndex, e.RowIndex);
			bool changed = mEditText != null && mEditValid;
			mEditRaw = mEditText = null;
			if (changed) mState?.GridCellChanged(e.ColumnIndex, e.RowIndex);
		}

		/// <summary>The value of the edited text (typed like the old value), or the old value when unchanged, refused or unreadable.</summary>
		private object Parsed(int col, int row) {
			object value;
			if (mEditText == null) return mEditOld;
			VCellFormatter f = GetFormatter(col, row) ?? new VCellFormatter();
			if (!mEditValid || !f.TryParse(mEditText, mEditOld, out value)) { mEditValid = false; return mEditOld; }
			return value;
		}

		protected override void OnDataError(bool displayErrorDialogIfNoHandler, DataGridViewDataErrorEventArgs e) { e.ThrowException = false; }

		protected override void OnCellMouseClick(DataGridViewCellMouseEventArgs e) {
			base.OnCellMouseClick(e);
			if (e.Button == MouseButtons.Left && e.RowIndex >= 0 && e.ColumnIndex >= 0) Activate(e.ColumnIndex, e.RowIndex);
		}

		protected override void OnCellDoubleClick(DataGridViewCellEventArgs e) {
			base.OnCellDoubleClick(e);
			if (mState != null && e.RowIndex >= 0 && e.ColumnIndex >= 0 && !IsEditable(e.ColumnIndex, e.RowIndex))
				mState.GridDblClick(e.RowIndex);
		}

		protected override bool ProcessDataGridViewKey(KeyEventArgs e) {
			DataGridViewCell cell = CurrentCell;
			if (cell != null && !IsCurrentCellInEditMode) {
				if (e.KeyCode == Keys.Space || e.KeyCode == Keys.F4 || (e.KeyCode == Keys.Down && e.Alt)) {
					if (Activate(cell.ColumnIndex, cell.RowIndex)) return true;
				}
			}
			if (cell != null && e.KeyCode == Keys.Down && !e.Alt && AdvancedInsert && !ReadOnly && mState != null && cell.RowIndex == Rows.Count - 1) {
				if (IsCurrentCellInEditMode && !EndEdit()) return true;
				AppendRow(true);
				mState.GridAutoAddRow(Rows.Count - 1);
				return true;
			}
			return base.ProcessDataGridViewKey(e);
		}

		/// <summary>Toggles a check box cell or opens the list of a drop-down cell; false when the cell is neither or not editable.</summary>
		private bool Activate(int col, int row) {
			if (!IsEditable(col, row)) return false;
			if (IsBoolCell(col, row)) {
				SetValue(col, row, !GetCellValueAsBool(col, row));
				mState?.GridCellChanged(col, row);
				return true;
			}
			List<string> items = ItemsOf(col);
			if (items == null) return false;
			ContextMenuStrip menu = new ContextMenuStrip();
			for (int i = 0; i < items.Count; i++) {
				int index = i;
				menu.Items.Add(items[i], null, (s, a) => Pick(col, row, index));
			}
			Rectangle r = GetCellDisplayRectangle(col, row, false);
			menu.Show(this, new Point(r.Left, r.Bottom));
			return true;
		}

		/// <summary>The user picked entry index of a drop-down cell.</summary>
		public void Pick(int col, int row, int index) {
			List<string> items = ItemsOf(col);
			if (items == null || index < 0 || index >= items.Count) return;
			SetValue(col, row, items[index]);
			mState?.GridComboBoxDataChanged(col, row, index);
			mState?.GridCellChanged(col, row);
		}

		private List<string> ItemsOf(int col) { return (Columns[col] as VDataGridEditColumn)?.Items; }

		protected override void EnsureRows() { Quiet(() => base.EnsureRows()); }

		// Mono's grid moves its cursor to the first row when it is put on a form (binding context) or gets its window; that move
		// is not the user's, so the state keeps its selection.
		protected override void OnBindingContextChanged(EventArgs e) { KeepSelection(() => base.OnBindingContextChanged(e)); }
		protected override void OnHandleCreated(EventArgs e) { KeepSelection(() => base.OnHandleCreated(e)); }

		private void KeepSelection(Action action) {
			int row = mSelectedRow;
			Quiet(action);
			if (row >= 0 && row < Rows.Count) SelectRow(row);
		}
	}
}
