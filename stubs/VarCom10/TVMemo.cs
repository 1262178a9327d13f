// Replacement of the VarCom10 library for this module: a multi-line text field.
using System.Drawing;
using System.Windows.Forms;

namespace VarCom10 {
	public partial class TVMemo : TextBox {
		private bool mRequired;
		private Color mRequiredColor;

		public TVMemo() { Multiline = true; ScrollBars = ScrollBars.Vertical; }

		/// <summary>Most lines the user may enter (-1 = any); Enter on the last allowed line is ignored.</summary>
		public int MaxLines { get; set; } = -1;
		public bool Required { get { return mRequired; } set { mRequired = value; TVEdit.ApplyRequired(this, mRequired, mRequiredColor); } }
		public Color RequiredColor { get { return mRequiredColor; } set { mRequiredColor = value; TVEdit.ApplyRequired(this, mRequired, mRequiredColor); } }

		protected override void OnKeyPress(KeyPressEventArgs e) {
			if (e.KeyChar == '\r' && MaxLines > 0 && Lines.Length >= MaxLines) e.Handled = true;
			base.OnKeyPress(e);
		}
	}
}
