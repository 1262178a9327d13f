// Replacement of the PersonalAccComponents library for this module: chooses a term of payment of the current company.
using System;
using System.Windows.Forms;
using PersonalAccWrapper;
using VPersonalAccStringLists;

namespace PersonalAccComponents {
	/// <summary>A combo box of the company's terms of payment ("code - description", entry 0 none); Change is raised when the user picks one.</summary>
	public partial class TVTermOfPaymentField : UserControl {
		public ComboBox TermOfPaymentComboBox = new VarCom10.TVComboBox { Dock = DockStyle.Fill, DropDownStyle = ComboBoxStyle.DropDownList };
		public event EventHandler Change;
		private readonly TermOfPaymentStringListBase mTerms = new TermOfPaymentStringListBase(true, true);

		public TVTermOfPaymentField() {
			Height = 21;
			Controls.Add(TermOfPaymentComboBox);
			TermOfPaymentComboBox.DropDown += (s, e) => Fill();
			TermOfPaymentComboBox.SelectionChangeCommitted += (s, e) => Change?.Invoke(this, EventArgs.Empty);
		}

		/// <summary>Lists the terms of the company of the form the field is on, keeping the selected term when it is still listed.</summary>
		private void Fill() {
			TermOfPayment selected = GetTermOfPayment();
			if (!mTerms.Update(this) && TermOfPaymentComboBox.Items.Count == mTerms.Strings.Count) return;
			TermOfPaymentComboBox.Items.Clear();
			for (int i = 0; i < mTerms.Strings.Count; i++) {
				TermOfPayment term = mTerms.GetObjectAt(i) as TermOfPayment;
				TermOfPaymentComboBox.Items.Add(term == null ? "" : (string)term.GetCode() + " - " + (string)term.GetLocalizedDescription());
			}
			TermOfPaymentComboBox.SelectedIndex = selected.IsNew() ? 0 : Math.Max(0, mTerms.GetIndexByOid(selected.GetObjectID()));
		}

		/// <summary>The chosen term (a new, empty term when none is chosen).</summary>
		public TermOfPayment GetTermOfPayment() {
			int i = TermOfPaymentComboBox.SelectedIndex;
			TermOfPayment term = i > 0 && i < mTerms.Strings.Count ? mTerms.GetObjectAt(i) as TermOfPayment : null;
			return term == null ? new TermOfPayment() : new TermOfPayment(term);
		}

		/// <summary>Chooses term (none for null or a new term); a term the company does not have throws InternalException.</summary>
		public void SetTermOfPayment(TermOfPayment term) {
			Fill();
			int i = term == null || term.IsNew() ? 0 : mTerms.GetIndexByOid(term.GetObjectID());
			if (i < 0) {
				TermOfPaymentComboBox.SelectedIndex = 0;
				throw new BaseWrapper.InternalException("The term of payment " + term.GetCode() + " is not one of the company.");
			}
			TermOfPaymentComboBox.SelectedIndex = i;
		}
	}
}
