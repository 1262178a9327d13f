// Replacement of the NomledgerComponents library for this module: the transaction date with the financial year and period it is booked in.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BaseWrapper;
using FrameworkWrapper;
using NomledgerWrapper;
using VarCom10;

namespace NomledgerComponents {
	public partial class TVTransactionDateFinancialYearPanel : UserControl {
		public TVDateField TransactionDateField = new TVDateField();
		public TVComboBox FinancialYearComboBox = new TVComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
		public TVComboBox PeriodComboBox = new TVComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
		/// <summary>The user chose another year (also when a typed date moved it).</summary>
		public event EventHandler FinancialYearChange;
		public event EventHandler PeriodChange;
		/// <summary>The user left the date field after changing it.</summary>
		public event EventHandler TransactionDateExit;

		private string mOidCompany = "";
		private List<FinancialYear> mYears = new List<FinancialYear>();
		private List<FinancialPeriod> mPeriods = new List<FinancialPeriod>();
		private VDate mDate = new VDate();

		public TVTransactionDateFinancialYearPanel() {
			Height = 2 * PanelLayout.RowHeight;
			Width = PanelLayout.LabelWidth + PanelLayout.FieldWidth;
			PanelLayout.Add(this, "Transaction date", TransactionDateField, 0, 100);
			PanelLayout.Add(this, "Year / period", FinancialYearComboBox, 1, 70);
			PanelLayout.Add(this, null, PeriodComboBox, 1, 50, PanelLayout.LabelWidth + 74);
			TransactionDateField.Leave += delegate { DateEntered(); };
			FinancialYearComboBox.SelectionChangeCommitted += delegate { FillPeriods(); Raise(FinancialYearChange); };
			PeriodComboBox.SelectionChangeCommitted += delegate { Raise(PeriodChange); };
		}

		private void Raise(EventHandler handler) { if (handler != null) handler(this, EventArgs.Empty); }

		/// <summary>Lists the company's years; the date (today when empty) chooses the year and period.</summary>
		public void SetCompanyShort(CompanyShort company) {
			mOidCompany = company == null ? "" : (string)company.ObjectID;
			mYears = FinancialYear.GetFinancialYears(mOidCompany);
			FinancialYearComboBox.Items.Clear();
			FinancialYearComboBox.Items.AddRange(mYears.Select(y => (object)y.ToString()).ToArray());
			SetDate(mDate.IsEmpty() ? new VDate(DateTime.Today) : mDate);
		}

		public VDate GetDate() { return TransactionDateField.GetVDate(); }

		/// <summary>Shows the date and selects the year and period containing it (no events).</summary>
		public void SetDate(VDate date) {
			mDate = new VDate(date);
			TransactionDateField.SetDate(mDate);
			SelectFor(mDate);
		}

		private bool SelectFor(VDate date) {
			int year = mYears.FindIndex(y => y.Contains(date));
			bool yearChanged = year >= 0 && year != FinancialYearComboBox.SelectedIndex;
			if (yearChanged) { FinancialYearComboBox.SelectedIndex = year; FillPeriods(); }
			else if (mPeriods.Count == 0) FillPeriods();
			int period = mPeriods.FindIndex(p => p.Contains(date));
			if (period >= 0) PeriodComboBox.SelectedIndex = period;
			return yearChanged;
		}

		/// <summary>Lists the selected year's periods, selecting the one of the date (else the first).</summary>
		private void FillPeriods() {
			int year = FinancialYearComboBox.SelectedIndex;
			mPeriods = year < 0 ? new List<FinancialPeriod>() : mYears[year].GetPeriods();
			PeriodComboBox.Items.Clear();
			PeriodComboBox.Items.AddRange(mPeriods.Select(p => (object)p.ToString()).ToArray());
			int period = mPeriods.FindIndex(p => p.Contains(GetDate()));
			PeriodComboBox.SelectedIndex = mPeriods.Count == 0 ? -1 : Math.Max(period, 0);
		}

		private void DateEntered() {
			VDate date = GetDate();
			if (date.Equals(mDate)) return;
			mDate = date;
			int period = PeriodComboBox.SelectedIndex;
			if (SelectFor(date)) Raise(FinancialYearChange);
			else if (PeriodComboBox.SelectedIndex != period) Raise(PeriodChange);
			Raise(TransactionDateExit);
		}

		/// <summary>The selected year (a new, empty one when none).</summary>
		public void GetFinancialYear(ref FinancialYear financialYear) {
			int year = FinancialYearComboBox.SelectedIndex;
			financialYear = year < 0 ? new FinancialYear() : new FinancialYear(mYears[year]);
		}

		public void SetFinancialYear(FinancialYear financialYear) {
			int year = financialYear == null ? -1 : mYears.FindIndex(y => y.Id == financialYear.Id);
			if (year < 0 || year == FinancialYearComboBox.SelectedIndex) return;
			FinancialYearComboBox.SelectedIndex = year;
			FillPeriods();
		}

		/// <summary>The selected period, or null.</summary>
		public FinancialPeriod GetPeriod() {
			int period = PeriodComboBox.SelectedIndex;
			return period < 0 ? null : mPeriods[period];
		}
	}
}
