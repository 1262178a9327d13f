// Replacement of the VarCom10 library for this module: the framework's grid (a DataGridView) with its designer settings.
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows.Forms;

namespace VarCom10 {
	public partial class VGrid : DataGridView {
		private StringCollection mColumnHidden;
		private int mFixedCols, mRowsCount;

		public VGrid() {
			AllowUserToAddRows = false;
			AllowUserToDeleteRows = false;
			AllowUserToResizeRows = false;
			MultiSelect = false;
			RowHeadersWidth = 20;
		}

		// Looks only (kept as set by the designers).
		public string AdditionalExcelInfo { get; set; }
		public bool AdvanceOnEnter { get; set; }
		public StringCollection ColumnHide { get; set; }
		public bool EditorMode { get; set; }
		public ImageList GridImages { get; set; }
		public bool ShowMaxMinDate { get; set; }
		public bool Sortable { get; set; }
		public int VFixedColumns { get; set; }
		public bool VRowSelection { get; set; }
		/// <summary>Whether decimals equal to zero are shown (else the cell stays blank).</summary>
		public bool ShowZero { get; set; }

		/// <summary>Columns (by name or index) the user does not see.</summary>
		public StringCollection ColumnHidden { get { return mColumnHidden; } set { mColumnHidden = value; ApplyColumns(); } }
		/// <summary>Number of leading columns that stay in place when the grid scrolls sideways.</summary>
		public int FixedCols { get { return mFixedCols; } set { mFixedCols = value; ApplyColumns(); } }
		/// <summary>Rows the grid always has (an empty list still shows them, empty).</summary>
		public int RowsCount { get { return mRowsCount; } set { mRowsCount = Math.Max(0, value); EnsureRows(); } }

		public void BeginInit() { ((ISupportInitialize)this).BeginInit(); }
		public void EndInit() { ((ISupportInitialize)this).EndInit(); }

		protected override void OnColumnAdded(DataGridViewColumnEventArgs e) {
			base.OnColumnAdded(e);
			ApplyColumns();
			EnsureRows();
		}

		private void ApplyColumns() {
			foreach (DataGridViewColumn c in Columns) {
				c.Frozen = c.Index < mFixedCols;
				if (mColumnHidden != null && (mColumnHidden.Contains(c.Name) || mColumnHidden.Contains(c.Index.ToString())))
					c.Visible = false;
			}
		}

		/// <summary>Adds empty rows up to RowsCount.</summary>
		protected virtual void EnsureRows() {
			while (Columns.Count > 0 && Rows.Count < mRowsCount) Rows.Add();
		}
	}
}
