// Replacement of the VarCom10 library for this module: the base of the module's frames (a user control).
namespace VarCom10 {
	public partial class ImageListUserControl : System.Windows.Forms.UserControl {
	}
}
