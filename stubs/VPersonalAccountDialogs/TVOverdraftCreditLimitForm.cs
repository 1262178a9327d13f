// Replacement of the VPersonalAccountDialogs library for this module: shows the balance and credit limit of an account.
using System.Windows.Forms;
using NomledgerWrapper;
using PersonalAccWrapper;

namespace VPersonalAccountDialogs {
	public partial class TVOverdraftCreditLimitForm : VarCom10.TVForm {
		public Label AccountLabel = new Label(), BalanceLabel = new Label(), CreditLimitLabel = new Label(), OverdraftLabel = new Label();

		public TVOverdraftCreditLimitForm() {
			DialogLayout.Init(this, "Overdraft and credit limit", 360, 150, false);
			string[] captions = { "Account", "Balance", "Credit limit", "Over the limit" };
			Label[] values = { AccountLabel, BalanceLabel, CreditLimitLabel, OverdraftLabel };
			for (int i = 0; i < values.Length; i++) {
				DialogLayout.Add(this, new Label { Text = captions[i] }, 10, 12 + i * 26, 110);
				DialogLayout.Add(this, values[i], 130, 12 + i * 26, 220);
				if (i > 0) values[i].TextAlign = System.Drawing.ContentAlignment.TopRight;
			}
			DialogLayout.HideOnClose(this);
		}

		/// <summary>Shows (modeless) the open balance of the account in its company's base currency up to the end of the financial
		/// year financialYearId, its credit limit and how far the balance is over it.</summary>
		public void Show(PersonalAccount account, BaseWrapper.VDate transactionDate, ref string financialYearId) {
			decimal balance = PersonalBalance.GetBalance(FinancialYear.GetFinancialYear(financialYearId), account.GetPersonalAccountShort(), null, "", "").BalanceValue.ToDecimal();
			decimal limit = account.GetCreditLimit();
			AccountLabel.Text = account.GetCode() + " " + account.GetName();
			BalanceLabel.Text = balance.ToString("N2");
			CreditLimitLabel.Text = limit > 0 ? limit.ToString("N2") : "none";
			OverdraftLabel.Text = limit > 0 && balance > limit ? (balance - limit).ToString("N2") : "-";
			Show();
			Activate();
		}
	}
}
