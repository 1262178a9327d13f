// Replacement of the VarCom10 library for this module: a text field with a button beside it (a search), reporting leave and button click.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VarCom10 {
	public partial class TVEditPanel : UserControl {
		private readonly TextBox mBox = new TextBox { Dock = DockStyle.Fill };
		private readonly Button mButton = new Button { Dock = DockStyle.Right, Width = 22, Text = "...", TabStop = false };
		private string mFilled = "";
		private bool mRequired;
		private Color mRequiredColor;

		public TVEditPanel() {
			Size = new Size(120, 21);
			Controls.Add(mBox);
			Controls.Add(mButton);
			mButton.Click += (s, e) => OnButtonClick?.Invoke(this);
			mBox.TextChanged += (s, e) => OnTextChanged(e);
		}

		/// <summary>Raised when the focus leaves the panel.</summary>
		public event Action<object> OnPanelExit;
		/// <summary>Raised by a click on the button.</summary>
		public event Action<object> OnButtonClick;

		/// <summary>The button's image (an Image; anything else keeps the "..." text).</summary>
		public object Bitmap { get { return mButton.Image; } set { mButton.Image = value as Image; mButton.Text = mButton.Image == null ? "..." : ""; } }
		public int MaxLength { get { return mBox.MaxLength; } set { mBox.MaxLength = value; } }
		public bool Required { get { return mRequired; } set { mRequired = value; TVEdit.ApplyRequired(mBox, mRequired, mRequiredColor); } }
		public Color RequiredColor { get { return mRequiredColor; } set { mRequiredColor = value; TVEdit.ApplyRequired(mBox, mRequired, mRequiredColor); } }

		/// <summary>The field's text; text set by code counts as the filled value.</summary>
		public override string Text { get { return mBox.Text; } set { mBox.Text = value; mFilled = mBox.Text; } }
		public bool IsChanged() { return mBox.Text != mFilled; }

		protected override void OnLeave(EventArgs e) {
			base.OnLeave(e);
			OnPanelExit?.Invoke(this);
		}
	}
}
