// Replacement of the PersonalAccComponents library for this module: shows an amount with its currency (read only).
using System;
using System.Globalization;
using System.Windows.Forms;

namespace PersonalAccComponents {
	public partial class TVCurrencyAmountPanel : UserControl {
		public Label CaptionLabel = new Label { Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleRight, BorderStyle = BorderStyle.Fixed3D };

		public TVCurrencyAmountPanel() {
			Height = 22;
			Controls.Add(CaptionLabel);
		}

		/// <summary>Shows amount with the currency's decimal places (DecimalPlaces -2 means two places) and its code.</summary>
		public void SetCurrencyAmount(FrameworkWrapper.VCurrency currency, BaseWrapper.VFixed amount) {
			int places = currency == null ? 2 : Math.Max(0, -currency.DecimalPlaces);
			decimal value = amount == null ? 0m : amount.ToDecimal();
			SetCaption(value.ToString("N" + places, CultureInfo.CurrentCulture) + (currency == null ? "" : " " + currency.Code));
		}

		public void SetCaption(string caption) { CaptionLabel.Text = caption ?? ""; }
	}
}
