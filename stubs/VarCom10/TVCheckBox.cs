// Replacement of the VarCom10 library for this module: a check box (the standard one).
namespace VarCom10 {
	public partial class TVCheckBox : System.Windows.Forms.CheckBox {
	}
}
