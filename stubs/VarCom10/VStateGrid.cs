using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace VarCom10 {
	public partial class VStateGrid : VarCom10.VGrid {
		public object AdditionalExcelInfo { get; set; }
		public bool AdvancedInsert { get; set; }
		public bool AdvanceOnEnter { get; set; }
		public System.Collections.Specialized.StringCollection ColumnHidden { get; set; }
		public System.Collections.Specialized.StringCollection ColumnHide { get; set; }
		public bool EditorMode { get; set; }
		public int FixedCols { get; set; }
		public object GridImages { get; set; }
		public int RowsCount { get; set; }
		public bool ShowMaxMinDate { get; set; }
		public bool ShowZero { get; set; }
		public int VFixedColumns { get; set; }
		public bool VRowSelection { get; set; }
		public void SetCellValue(int a0, int a1, bool a2) { }
		public void SetCellValue(int a0, int a1, BaseWrapper.VFixed a2) { }
		public void SetCellValue(int a0, int a1, BaseWrapper.VDate a2) { }
		public void SetCellValue(int a0, int a1, int a2) { }
		public void SetCellValue(int a0, int a1, decimal a2) { }
		public void SetCellValue(int a0, int a1, string a2) { }
		public void SetCellValue(int a0, int a1, string a2, bool a3) { }
		public void SetCellValue(int a0, int a1, System.DateTime a2) { }
		public void BeginInit() { }
		public void EndInit() { }
		public bool GetCellValueAsBool(int a0, int a1) { return default; }
		public bool Sortable { get; set; }
		public void SetState(VarCom10.VState state) { }
		public void AppendRow(bool a0) { }
		public void SelectRow(int a0) { }
		public BaseWrapper.VFixed GetCellValueAsFixed(int a0, int a1) { return default; }
		public int GetCellValueAsInt(int a0, int a1) { return default; }
		public BaseWrapper.VDate GetCellValueAsVDate(int a0, int a1) { return default; }
		public string GetCellValueAsVString(int a0, int a1) { return default; }
		public void SetHeaderText(int a0, string a1) { }
		public int GetRowCount() { return default; }
		public void BeginUpdate() { }
		public void EndUpdate() { }
		public void SelectCellAt(int a0, int a1) { }
		public void RemoveRow(int a0) { }
		public string GetCellValueAsString(int col, int row) { return default; }
	}
}
