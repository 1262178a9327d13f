// Replacement of the VarCom10 library for this module: a panel that can show a caption (centred text).
using System.Drawing;
using System.Windows.Forms;

namespace VarCom10 {
	public partial class TVPanel : Panel {
		private string mCaption;

		public bool ShouldTranslate { get; set; }
		/// <summary>The text the panel shows in its middle.</summary>
		public string Caption { get { return mCaption; } set { mCaption = value; Invalidate(); } }

		protected override void OnPaint(PaintEventArgs e) {
			base.OnPaint(e);
			if (!string.IsNullOrEmpty(mCaption))
				TextRenderer.DrawText(e.Graphics, mCaption, Font, ClientRectangle, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
		}
	}
}
