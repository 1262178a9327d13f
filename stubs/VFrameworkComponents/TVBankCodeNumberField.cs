// Replacement of the VFrameworkComponents library for this module: a bank code (clearing number) field that finds its bank institution.
using System;
using FrameworkWrapper;
using VarCom10;

namespace VFrameworkComponents {
	public partial class TVBankCodeNumberField : TVNumberField {
		private string mIsoCountry = "", mFound = "";

		public TVBankCodeNumberField() { IntegerOnly = true; DecimalPlaces = 0; ShowZero = false; TextAlign = System.Windows.Forms.HorizontalAlignment.Left; }

		/// <summary>The code; text set by code counts as looked up.</summary>
		public override string Text { get { return base.Text; } set { base.Text = value; mFound = base.Text; } }

		/// <summary>Raised on leaving the field when the entered code names another bank institution.</summary>
		public event EventHandler BoChange;

		/// <summary>Lookups search the filter's country.</summary>
		public void SetFilter(BankInstitutionFilter filter) { mIsoCountry = filter == null ? "" : filter.IsoCountry; }
		/// <summary>The bank institution with the entered code (null when none).</summary>
		public void GetBankInstitution(ref BankInstitution bank) { bank = TVEdit.FindBank(mIsoCountry, Text, false); }

		protected override void OnLeave(EventArgs e) {
			base.OnLeave(e);
			if (BoChange != null && Text != mFound && TVEdit.FindBank(mIsoCountry, Text, false) != null) {
				mFound = Text;
				BoChange(this, EventArgs.Empty);
			}
		}
	}
}
