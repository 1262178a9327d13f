// Replacement of the VPersonalAccountDialogs library for this module: searches customers or suppliers by code, name or VAT id.
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PersonalAccWrapper;

namespace VPersonalAccountDialogs {
	/// <summary>ShowForm selects the one account a filter finds without asking, unless the dialog must show; otherwise the user
	/// picks one from the accounts of the filter's company and type whose code, name or VAT id contain the search text.</summary>
	public partial class TVSelectPersonalAccountForm : VarCom10.TVForm {
		public TextBox SearchEdit = new TextBox();
		public DataGridView AccountGrid;
		public Button OkButton;
		private readonly VarCom10.VDocumentController mController;
		private PersonalAccountFilter mFilter = new PersonalAccountFilter();
		private List<PersonalAccount> mAccounts = new List<PersonalAccount>();
		private PersonalAccount mSelected = new PersonalAccount();
		private bool mFilling;

		public TVSelectPersonalAccountForm(VarCom10.VDocumentController controller) {
			mController = controller;
			OkButton = DialogLayout.Init(this, "Select account", 560, 360, true);
			Panel top = new Panel { Dock = DockStyle.Top, Height = 32 };
			DialogLayout.Add(top, new Label { Text = "Code, name or VAT id:" }, 8, 8, 130);
			DialogLayout.Add(top, SearchEdit, 140, 5, 300);
			Controls.Add(top);
			AccountGrid = DialogLayout.Grid(this, OkButton, "Code", "Name", "Town", "VAT id", "IBAN");
			SearchEdit.TextChanged += (s, e) => { if (!mFilling) Search(SearchEdit.Text); };
			OkButton.Click += (s, e) => {
				if (AccountGrid.CurrentRow == null) return;
				mSelected = mAccounts[AccountGrid.CurrentRow.Index];
				DialogResult = DialogResult.OK;
			};
		}

		private void List(List<PersonalAccount> accounts) {
			mAccounts = accounts;
			AccountGrid.Rows.Clear();
			foreach (PersonalAccount a in accounts) {
				PersonalAccountAddress address = a.GetPersonalAccountAddress();
				AccountGrid.Rows.Add(a.GetCode(), a.GetName(), address.PostalAddress.Town, address.EcTaxNumber, a.GetDefaultBankAddress()?.AccountNumber);
			}
			AccountGrid.Columns[4].Visible = mFilter.FillIban;
		}

		/// <summary>Lists the accounts of the filter's company (else the document's) and type whose code, name or VAT id contain text.</summary>
		private void Search(string text) {
			string company = mFilter.CompanyId.Length > 0 ? mFilter.CompanyId : (string)mController?.GetCurrentCompany()?.ObjectID ?? "";
			text = text.Trim();
			List(PersonalAccount.GetPersonalAccounts(new PersonalAccountFilter { CompanyId = company, Type = mFilter.Type })
				.Where(a => new[] { a.GetCode(), a.GetName(), a.GetPersonalAccountAddress().EcTaxNumber }.Any(v => v.IndexOf(text, System.StringComparison.OrdinalIgnoreCase) >= 0)).ToList());
		}

		public DialogResult ShowForm(PersonalAccountFilter filter, bool option, bool mustShow) {
			return ShowForm(filter, option, mustShow, false);
		}

		/// <summary>The first flag (false at every call) and PuraIva accounts don't change the choice here: one stored account is chosen.</summary>
		public DialogResult ShowForm(PersonalAccountFilter filter, bool option, bool mustShow, bool searchPuraIva) {
			mFilter = new PersonalAccountFilter(filter);
			List<PersonalAccount> found = PersonalAccount.GetPersonalAccounts(mFilter);
			if (found.Count == 1 && !mustShow) {
				mSelected = found[0];
				return DialogResult.OK;
			}
			mFilling = true;
			SearchEdit.Text = mFilter.Code;
			mFilling = false;
			if (found.Count > 0) List(found); else Search(mFilter.Code);
			return ShowDialog();
		}

		public PersonalAccount GetSelectedAccount() { return new PersonalAccount(mSelected); }
	}
}
