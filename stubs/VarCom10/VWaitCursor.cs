// Replacement of the VarCom10 library for this module: shows the wait cursor while it lives.
using WinForms = System.Windows.Forms;

namespace VarCom10 {
	public partial class VWaitCursor : System.IDisposable {
		private readonly System.Windows.Forms.Cursor mOld;
		private bool mDisposed;
		public VWaitCursor() { mOld = WinForms.Cursor.Current; WinForms.Cursor.Current = WinForms.Cursors.WaitCursor; }
		public void Dispose() { if (mDisposed) return; mDisposed = true; WinForms.Cursor.Current = mOld ?? WinForms.Cursors.Default; }
	}
}
