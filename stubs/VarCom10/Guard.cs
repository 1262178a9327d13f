// Replacement of the VarCom10 library for this module: marks the controller as updating (IsInUpdate) while it lives,
// so change handlers ignore the changes a fill makes.
namespace VarCom10 {
	public partial class Guard : System.IDisposable {
		private VDocumentController mController;
		public Guard(VarCom10.VDocumentController controller) { mController = controller; mController?.BeginUpdate(); }
		public void Dispose() { mController?.EndUpdate(); mController = null; }
	}
}
