// Replacement of the VarCom10 library for this module: GUI helpers.
namespace VarCom10 {
	public partial class GuiHelper {
		/// <summary>Translation stand-in: the texts of the control stay as designed.</summary>
		public static void TranslateComponent(System.Windows.Forms.Control control) { }
	}
}
