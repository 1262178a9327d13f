// Replacement of the VarCom10 library for this module: a text field that knows whether the user changed it since the last fill.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VarCom10 {
	public partial class TVEdit : TextBox {
		private string mFilled = "";
		private bool mRequired;
		private Color mRequiredColor;
		private string mIsoCountry = "";

		public bool Required { get { return mRequired; } set { mRequired = value; ApplyRequired(this, mRequired, mRequiredColor); } }
		public Color RequiredColor { get { return mRequiredColor; } set { mRequiredColor = value; ApplyRequired(this, mRequired, mRequiredColor); } }

		/// <summary>Text set by code counts as the filled value; typing does not.</summary>
		public override string Text { get { return base.Text; } set { base.Text = value; mFilled = base.Text; } }
		public bool IsChanged() { return base.Text != mFilled; }

		/// <summary>Raised on leaving the field when the user's text names a bank institution (a SWIFT/BIC field).</summary>
		public event EventHandler BoChange;
		/// <summary>Lookups by GetBankInstitution search the filter's country.</summary>
		public void SetFilter(FrameworkWrapper.BankInstitutionFilter filter) { mIsoCountry = filter == null ? "" : filter.IsoCountry; }
		/// <summary>The bank institution whose SWIFT/BIC is the text (null when none).</summary>
		public void GetBankInstitution(ref FrameworkWrapper.BankInstitution bank) { bank = FindBank(mIsoCountry, Text, true); }

		protected override void OnLeave(EventArgs e) {
			base.OnLeave(e);
			if (BoChange != null && IsChanged() && FindBank(mIsoCountry, Text, true) != null) {
				mFilled = Text;
				BoChange(this, EventArgs.Empty);
			}
		}

		internal static FrameworkWrapper.BankInstitution FindBank(string isoCountry, string text, bool bySwift) {
			using (FrameworkWrapper.BankInstitutionFilter f = new FrameworkWrapper.BankInstitutionFilter()) {
				f.SetIsoCountry(new BaseWrapper.VString(isoCountry));
				return bySwift ? f.FindBySwift(text) : f.FindByBankCode(text);
			}
		}

		/// <summary>A required field is tinted with its required colour.</summary>
		internal static void ApplyRequired(Control c, bool required, Color color) {
			c.BackColor = required && !color.IsEmpty ? ControlPaint.LightLight(color) : SystemColors.Window;
		}
	}
}
