// Replacement of the VarCom10 library for this module: a number field (decimal places, integers, thousands separator, zero shown or blank).
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using BaseWrapper;

namespace VarCom10 {
	public partial class TVNumberField : TextBox {
		private decimal? mFilled;
		private bool mRequired;
		private Color mRequiredColor;

		public TVNumberField() { TextAlign = HorizontalAlignment.Right; }

		public int DecimalPlaces { get; set; } = 2;
		public bool IntegerOnly { get; set; }
		/// <summary>Digits an integer is padded to with leading zeros.</summary>
		public int MinDigits { get; set; }
		public bool ShowThousandSeparator { get; set; }
		/// <summary>Whether zero is shown (else the field stays blank).</summary>
		public bool ShowZero { get; set; } = true;
		/// <summary>Kept as set; nothing reads it (a blank field stays blank on leaving and reads as 0).</summary>
		public bool EmptyValueAllowed { get; set; } = true;
		public bool Required { get { return mRequired; } set { mRequired = value; TVEdit.ApplyRequired(this, mRequired, mRequiredColor); } }
		public Color RequiredColor { get { return mRequiredColor; } set { mRequiredColor = value; TVEdit.ApplyRequired(this, mRequired, mRequiredColor); } }

		public void SetFixed(VFixed value) { Fill(value == null ? (decimal?)null : value.ToDecimal()); }
		public void SetFixed(decimal value) { Fill(value); }
		public void SetInt(int value) { Fill(value); }
		/// <summary>The entered number (blank = 0).</summary>
		public VFixed GetFixed() { return new VFixed(Value ?? 0m); }
		public int GetInt() { return (int)decimal.Truncate(Value ?? 0m); }
		/// <summary>Whether the number differs from the one last set by code.</summary>
		public bool IsChanged() { return (Value ?? 0m) != (mFilled ?? 0m); }

		private decimal? Value {
			get {
				decimal m;
				return VCellFormatter.TryParseDecimal(Text, out m) ? Math.Round(m, IntegerOnly ? 0 : DecimalPlaces, MidpointRounding.AwayFromZero) : (decimal?)null;
			}
		}

		private void Fill(decimal? value) { Text = Format(value); }

		/// <summary>Text set by code counts as the filled value; typing does not.</summary>
		public override string Text { get { return base.Text; } set { base.Text = value; mFilled = Value; } }

		private string Format(decimal? value) {
			if (value == null || value == 0 && !ShowZero) return "";
			if (IntegerOnly) return decimal.Truncate(value.Value).ToString(new string('0', Math.Max(1, MinDigits)), CultureInfo.InvariantCulture);
			return value.Value.ToString((ShowThousandSeparator ? "#,##0." : "0.") + new string('0', DecimalPlaces), CultureInfo.InvariantCulture).TrimEnd('.');
		}

		/// <summary>Only digits, signs and separators can be typed.</summary>
		protected override void OnKeyPress(KeyPressEventArgs e) {
			if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && "-+.,'".IndexOf(e.KeyChar) < 0) e.Handled = true;
			base.OnKeyPress(e);
		}

		/// <summary>The number is shown in the field's format on leaving.</summary>
		protected override void OnLeave(EventArgs e) {
			if (Text.Trim().Length > 0) base.Text = Format(Value ?? 0m);
			base.OnLeave(e);
		}
	}
}
