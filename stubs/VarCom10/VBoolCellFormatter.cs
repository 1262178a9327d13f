// Replacement of the VarCom10 library for this module: a check box cell (the grid toggles it on click or space).
namespace VarCom10 {
	public partial class VBoolCellFormatter : VCellFormatter {
		public override bool TryParse(string text, object old, out object value) {
			text = (text ?? "").Trim();
			value = text == "X" || text == "1" || text.Equals("true", System.StringComparison.OrdinalIgnoreCase);
			return true;
		}
	}
}
