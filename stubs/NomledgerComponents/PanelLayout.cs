// Part of the replacement of the NomledgerComponents library for this module: lays out the small panels (rows of a label and its field,
// measured like the detail panel's rows).
using System.Windows.Forms;

namespace NomledgerComponents {
	internal static class PanelLayout {
		public const int RowHeight = 22, LabelWidth = 94, FieldWidth = 184;

		/// <summary>Adds the label (none when null) at x and the field beside it in the given row.</summary>
		public static T Add<T>(Control parent, string label, T field, int row, int width = FieldWidth, int x = 0, int labelWidth = LabelWidth) where T : Control {
			int y = row * RowHeight;
			if (label != null) parent.Controls.Add(new Label { Text = label, Left = x, Top = y + 3, Width = labelWidth - 2, AutoSize = false });
			field.SetBounds(x + (label == null ? 0 : labelWidth), y, width, RowHeight - 1);
			parent.Controls.Add(field);
			return field;
		}
	}
}
