// Replacement of the VPersonalAccountDialogs library for this module: the user types or scans the coding line of an ESR payment slip.
using System.Windows.Forms;
using BaseWrapper;
using PersonalAccWrapper;

namespace VPersonalAccountDialogs {
	/// <summary>OK accepts only a readable coding line (OcrBData checks its form and check digits); the accepted line stays until the next one.</summary>
	public partial class TInputESRDialog : VarCom10.TVForm {
		public TextBox CodingLineEdit = new TextBox();
		public Label MessageLabel = new Label { ForeColor = System.Drawing.Color.DarkRed };
		public Button OkButton;
		private string mAccepted = "";

		public TInputESRDialog() {
			OkButton = DialogLayout.Init(this, "Input ESR payment slip", 520, 110, true);
			DialogLayout.Add(this, new Label { Text = "Coding line:" }, 10, 14, 90);
			DialogLayout.Add(this, CodingLineEdit, 100, 10, 410);
			DialogLayout.Add(this, MessageLabel, 10, 44, 500);
			OkButton.Click += (s, e) => {
				try {
					new OcrBData(CodingLineEdit.Text).Dispose();
					mAccepted = CodingLineEdit.Text.Trim();
					DialogResult = DialogResult.OK;
				} catch (VException) {
					MessageLabel.Text = "This is not the coding line of an ESR payment slip.";
				}
			};
			Shown += (s, e) => { MessageLabel.Text = ""; CodingLineEdit.Text = mAccepted; CodingLineEdit.SelectAll(); };
		}

		public void SetOcrBString(string ocrB) { mAccepted = ocrB ?? ""; }

		public void GetOcrBString(ref VString ocrB) { ocrB = new VString(mAccepted); }

		/// <summary>The reference number, participant (post cheque) number, user number, amount and currency of the accepted slip.</summary>
		public void GetOcrBData(ref OcrBData data) {
			try { data = new OcrBData(mAccepted); } catch (VException) { data = new OcrBData(); }
		}
	}
}
