// Replacement of the NomledgerDialogs library for this module: the dialog asking the date (and financial year) a cancellation is booked on.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BaseWrapper;
using FrameworkWrapper;
using NomledgerWrapper;
using VarCom10;

namespace NomledgerDialogs {
	public partial class TVSelectCancelDateForm : TVForm {
		public TVDateField DateField = new TVDateField { Left = 120, Top = 12, Width = 110 };
		public TVComboBox FinancialYearComboBox = new TVComboBox { Left = 120, Top = 42, Width = 110, DropDownStyle = ComboBoxStyle.DropDownList };
		public Button OkButton = new Button { Text = "OK", DialogResult = DialogResult.OK, Left = 70, Top = 80 };
		public Button CancelButton1 = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Left = 155, Top = 80 };
		private List<FinancialYear> mYears = new List<FinancialYear>();

		public TVSelectCancelDateForm() {
			Text = "Cancellation date";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = MaximizeBox = ShowInTaskbar = false;
			ClientSize = new System.Drawing.Size(250, 115);
			Controls.Add(new Label { Text = "Cancellation date", Left = 8, Top = 15, Width = 110 });
			Controls.Add(new Label { Text = "Financial year", Left = 8, Top = 45, Width = 110 });
			Controls.AddRange(new Control[] { DateField, FinancialYearComboBox, OkButton, CancelButton1 });
			AcceptButton = OkButton;
			CancelButton = CancelButton1;
			DateField.Leave += delegate { SelectYear(); };
		}

		/// <summary>Lists the company's years and proposes today.</summary>
		public void SetCompanyShort(CompanyShort company) {
			mYears = FinancialYear.GetFinancialYears(company == null ? "" : (string)company.ObjectID);
			FinancialYearComboBox.Items.Clear();
			FinancialYearComboBox.Items.AddRange(mYears.Select(y => (object)y.ToString()).ToArray());
			DateField.SetDate(new VDate(DateTime.Today));
			SelectYear();
		}

		private void SelectYear() {
			FinancialYearComboBox.SelectedIndex = mYears.FindIndex(y => y.Contains(DateField.GetVDate()));
		}

		/// <summary>The entered date (today when left empty); after Cancel it throws the module's cancel (InternalException).</summary>
		public void GetDate(ref VDate date) {
			if (DialogResult != DialogResult.OK) throw new InternalException("Cancel");
			VDate entered = DateField.GetVDate();
			date = entered == null || entered.IsEmpty() ? new VDate(DateTime.Today) : new VDate(entered);
		}

		/// <summary>The chosen year (a new, empty one when none).</summary>
		public void GetFinancialYear(ref FinancialYear financialYear) {
			int index = FinancialYearComboBox.SelectedIndex;
			financialYear = index < 0 ? new FinancialYear() : new FinancialYear(mYears[index]);
		}
	}
}
