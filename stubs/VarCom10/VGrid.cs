using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace VarCom10 {
	public partial class VGrid : System.Windows.Forms.DataGridView {
		public string AdditionalExcelInfo { get; set; }
		public bool AdvanceOnEnter { get; set; }
		public System.Collections.Specialized.StringCollection ColumnHidden { get; set; }
		public System.Collections.Specialized.StringCollection ColumnHide { get; set; }
		public bool EditorMode { get; set; }
		public int FixedCols { get; set; }
		public WinForms.ImageList GridImages { get; set; }
		public int RowsCount { get; set; }
		public bool ShowMaxMinDate { get; set; }
		public bool ShowZero { get; set; }
		public bool Sortable { get; set; }
		public int VFixedColumns { get; set; }
		public bool VRowSelection { get; set; }
	}
}
