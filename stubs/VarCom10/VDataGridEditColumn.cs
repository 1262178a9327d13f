// Replacement of the VarCom10 library for this module: a grid column of text cells (a drop-down list when it has Items).
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace VarCom10 {
	public partial class VDataGridEditColumn : DataGridViewColumn {
		public VDataGridEditColumn() : base(new VDataGridEditCell()) {
			ValueType = typeof(object);
			SortMode = DataGridViewColumnSortMode.NotSortable;
		}

		/// <summary>The entries the user picks from (VStateGrid.SetColumnItems); null = free text.</summary>
		public List<string> Items { get; set; }
	}

	/// <summary>A text cell that takes the edited text as it is; VStateGrid turns it into the typed value.</summary>
	public class VDataGridEditCell : DataGridViewTextBoxCell {
		public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter) {
			return formattedValue;
		}
	}
}
