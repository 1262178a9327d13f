// Replacement of the VPersonalAccountDialogs library for this module: the user pastes the text of a Swiss QR bill.
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace VPersonalAccountDialogs {
	/// <summary>Reads the SPC text of a QR bill: QRType, version, coding, IBAN, creditor (address type, name, two
	/// address lines or street/number, postcode, town, country), ultimate creditor (7 lines), amount, currency,
	/// debtor (7 lines), reference type (QRR, SCOR, NON), reference, message, trailer EPD.</summary>
	public partial class TInputSwissQRCodeDialog : VarCom10.TVForm {
		public TextBox QRCodeMemo = new TextBox { Multiline = true, ScrollBars = ScrollBars.Vertical, AcceptsReturn = true, Height = 216 };
		public Label MessageLabel = new Label { AutoSize = false, ForeColor = System.Drawing.Color.DarkRed };
		public Button OkButton;
		private string[] mLines = new string[0];

		public TInputSwissQRCodeDialog() {
			OkButton = DialogLayout.Init(this, "Input Swiss QR code", 420, 320, true); // the message row (252) above the button bar (34)
			AcceptButton = null; // Enter makes a new line in the text
			DialogLayout.Add(this, new Label { Text = "Text of the QR code:" }, 10, 8, 200);
			DialogLayout.Add(this, QRCodeMemo, 10, 32, 400);
			DialogLayout.Add(this, MessageLabel, 10, 252, 400);
			OkButton.Click += (s, e) => {
				string error = Parse(QRCodeMemo.Text);
				if (error == null) DialogResult = DialogResult.OK;
				else MessageLabel.Text = error;
			};
			Shown += (s, e) => { MessageLabel.Text = ""; QRCodeMemo.Text = ""; };
		}

		private string Line(int i) { return i < mLines.Length ? mLines[i].Trim() : ""; }

		/// <summary>Null when text is a readable QR bill, else what is wrong with it.</summary>
		private string Parse(string text) {
			string[] lines = (text ?? "").Replace("\r\n", "\n").Replace('\r', '\n').Trim().Split('\n');
			if (lines.Length < 31 || lines[0].Trim() != "SPC" || !lines[1].Trim().StartsWith("02"))
				return "This is not the text of a Swiss QR bill.";
			string iban = lines[3].Replace(" ", "").Trim().ToUpperInvariant();
			if (!(iban.StartsWith("CH") || iban.StartsWith("LI")) || iban.Length != 21 || !IsValidIban(iban))
				return "The creditor account " + iban + " is not a valid IBAN.";
			decimal amount;
			string amountText = lines[18].Trim();
			if (amountText.Length > 0 && !decimal.TryParse(amountText, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out amount))
				return "The amount " + amountText + " cannot be read.";
			string currency = lines[19].Trim();
			if (currency != "CHF" && currency != "EUR") return "The currency must be CHF or EUR.";
			string type = lines[27].Trim(), reference = lines[28].Replace(" ", "").Trim();
			if (type == "QRR" && (reference.Length != 27 || !reference.All(char.IsDigit) || PersonalAccWrapper.OcrBData.Mod10(reference.Substring(0, 26)) != reference[26] - '0'))
				return "The QR reference " + reference + " is not valid.";
			if (type != "QRR" && type != "SCOR" && type != "NON") return "The reference type must be QRR, SCOR or NON.";
			mLines = lines;
			return null;
		}

		/// <summary>The ISO 13616 check: the IBAN with its first four characters moved to the end, letters as 10..35, modulo 97 is 1.</summary>
		internal static bool IsValidIban(string iban) {
			string moved = iban.Substring(4) + iban.Substring(0, 4);
			string digits = string.Concat(moved.Select(c => char.IsLetter(c) ? (c - 'A' + 10).ToString() : c.ToString()));
			int rest = 0;
			foreach (char c in digits) { if (!char.IsDigit(c)) return false; rest = (rest * 10 + c - '0') % 97; }
			return rest == 1;
		}

		public string GetIBAN() { return Line(3).Replace(" ", "").ToUpperInvariant(); }
		public string GetCreditorName() { return Line(5); }
		/// <summary>The creditor's address: street and number (S) or the two address lines (K), postcode and town, country.</summary>
		public string GetCreditorAddress() {
			return string.Join(", ", new[] { (Line(6) + " " + Line(7)).Trim(), (Line(8) + " " + Line(9)).Trim(), Line(10) }.Where(s => s.Length > 0));
		}
		public bool HasAmount() { return Line(18).Length > 0; }
		public BaseWrapper.VFixed GetAmount() { return new BaseWrapper.VFixed(HasAmount() ? decimal.Parse(Line(18), CultureInfo.InvariantCulture) : 0m); }
		public FrameworkWrapper.VCurrency GetCurrency() { return FrameworkWrapper.VCurrency.GetCurrency(Line(19)); }
		/// <summary>QRR (a QR reference, like an ESR reference), SCOR (a creditor reference) or NON.</summary>
		public string GetReferenceType() { return Line(27); }
		public string GetReference() { return Line(28).Replace(" ", ""); }
		public string GetMessage() { return Line(29); }

		/// <summary>The bill as slip data: a QR reference as the ESR number (no participant or user number), amount, currency, creditor IBAN.</summary>
		public void GetOcrBData(ref PersonalAccWrapper.OcrBData data) {
			data = new PersonalAccWrapper.OcrBData(GetReferenceType() == "QRR" ? GetReference() : "", "", "", HasAmount() ? GetAmount().ToDecimal() : (decimal?)null, Line(19), GetIBAN());
		}
	}
}
