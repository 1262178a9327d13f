/*
 * Tests the amount, tax, currency, terms, bank and instalment fields of the invoice and credit
 * note detail panel by acting as a user through an AppSession. Each test opens a session on a
 * ledger, sometimes with a transaction id as well. It types with s.Type or the helpers below, then
 * reads controls back through s.Get and grid cells through Cell. Every action runs inside s.Run
 * and is followed by s.Idle before anything is read back. After SaveAction the stored rows in
 * Stubs.Store (transactions, transactionentries, openitems) are checked too, and most asserted
 * numbers are traced in the comments at each test.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using VarCom10;
using Xunit;

namespace VInvoiceOrCreditNoteTransaction.Tests
{
	/// <summary>
	/// The amounts and terms of an entry: tax code and VAT, foreign currency, terms of
	/// payment with discount, payment type and bank, the split lines and the instalments, entered
	/// as a user does on the detail page the start opens.
	/// </summary>
	public class AmountsAndTermsTests
	{
		/// <summary>Opens the ledger's form on a new entry and enters the account and the amount.</summary>
		private static AppSession Enter(string ledger, string account, string amount, out TVInvoiceOrCreditNoteTransactionDetailPanel p)
		{
			AppSession s = new AppSession(ledger);
			p = s.Form.InvoiceOrCreditNoteTransactionDetailFrame_0;
			s.Type(p.PersonalAccountEditPanel, account);
			s.Type(p.VForeignAmountRateBaseAmountPanel1.AmountEdit, amount);
			s.Idle();
			return s;
		}

		/// <summary>Picks the entry that starts with prefix, as a user's choice in the list does.</summary>
		private static void Pick(AppSession s, ComboBox box, string prefix)
		{
			s.Run(() =>
			{
				// FindIndex gives -1 when no item starts with prefix, and index -1 clears the
				// selection. The trailing space in prefixes such as "V0 " or "30 " keeps them from
				// matching a longer code that begins the same way.
				box.SelectedIndex = box.Items.Cast<object>().ToList().FindIndex(i => i.ToString().StartsWith(prefix));
				// Setting SelectedIndex from code does not raise SelectionChangeCommitted. The
				// protected OnSelectionChangeCommitted is therefore invoked by reflection, so the
				// handlers a user's pick fires run as well.
				typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { EventArgs.Empty });
			});
			s.Idle();
		}

		/// <summary>Types text into a grid cell and leaves it.</summary>
		private static void EditCell(AppSession s, VStateGrid grid, int col, int row, string text)
		{
			s.Run(() =>
			{
				// The cell is made current first so that BeginEdit opens the editor on it. EndEdit
				// then commits the text, and only then do the grid's end-edit and value-changed
				// handlers see the value.
				grid.CurrentCell = grid.Rows[row].Cells[col];
				grid.BeginEdit(true);
				grid.EditingControl.Text = text;
				grid.EndEdit();
			});
			s.Idle();
		}

		private static string Cell(AppSession s, VStateGrid grid, int col, int row)
		{
			return s.Get(() => grid.GetCellValueAsString(col, row));
		}

		/// <summary>Back to the batch list, the first batch shown and its transaction in the row opened; returns the transaction list.</summary>
		private static VStateGrid OpenTransaction(AppSession s, int row)
		{
			// Two BackActions lead from the detail page up to the batch list, and batch 0 is
			// opened. Idle(500) comes before Rows[row] is indexed, because indexing a list that
			// has no such row yet throws.
			VStateGrid batches = s.Form.BatchListPanel1.Grid, list = s.Form.VInvoiceOrCreditNoteTransactionListFrame1.Grid;
			s.Execute("BackAction");
			s.Execute("BackAction");
			s.Run(() => batches.CurrentCell = batches.Rows[0].Cells[1]);
			s.Execute("DetailAction");
			s.Idle(500);
			s.Run(() => list.CurrentCell = list.Rows[row].Cells[1]);
			s.Execute("DetailAction");
			return list;
		}

		private static Stubs.Record Saved(AppSession s, string reference)
		{
			// The OK answer is set before SaveAction, for the message the save shows. Single then
			// fails the test unless exactly one stored transaction has this reference.
			s.AnswerWith(DialogResult.OK);
			s.Execute("SaveAction");
			return Stubs.Store.Table("transactions").Single(t => t.Get("ReferenceNumber") == reference);
		}

		[Fact]
		public void TaxCodeComputesTheVatFromItsRateAndShowsItsDescription()
		{
			TVInvoiceOrCreditNoteTransactionDetailPanel p;
			using (AppSession s = Enter("receivable", "K1000", "1081", out p))
			{
				VStateGrid split = p.NominalAccountSplitPanel1.Grid;
				Assert.Equal("Output tax", s.Get(() => p.TaxTypeComboBox.Text));
				Pick(s, p.TaxCodeComboBox, "V0 ");
				Assert.Equal("0.00", s.Get(() => p.VatNumberField.Text));
				Assert.Equal("1081.00", Cell(s, split, 3, 1));
				Pick(s, p.TaxCodeComboBox, "V81 ");
				Assert.Equal("81.00", s.Get(() => p.VatNumberField.Text));
				Assert.Equal("Normalsatz (8.1 %)", s.Get(() => p.TaxCodeDescriptionPanel.Text));
				Assert.Equal("8.1 %", s.Get(() => p.VatPercentPanel.Text));
				Assert.Equal(new[] { "3200", "1000.00", "V81", "81.00" }, new[] { Cell(s, split, 0, 1), Cell(s, split, 3, 1), Cell(s, split, 4, 1), Cell(s, split, 5, 1) });
				VStateGrid tax = p.NominalAccountSplitPanel1.TaxGrid;
				Assert.Equal(new[] { "V81", "1000.00", "81.00", "2200" }, new[] { Cell(s, tax, 0, 0), Cell(s, tax, 2, 0), Cell(s, tax, 3, 0), Cell(s, tax, 4, 0) });
			}
		}

		/// <summary>
		/// At rate 0.931 the amount 1081 EUR gives 1081 × 0.931 = 1006.411, shown as 1006.41, and
		/// the 81.00 EUR of VAT gives 75.411, shown as 75.41 CHF. The tax rate field follows the
		/// rate, and the saved row holds the currency, rate, base total and foreign total.
		/// </summary>
		[Fact]
		public void ForeignCurrencyGivesRateBaseAmountAndVatInBaseCurrency()
		{
			TVInvoiceOrCreditNoteTransactionDetailPanel p;
			using (AppSession s = Enter("payable", "L2000", "1081", out p))
			{
				var amounts = p.VForeignAmountRateBaseAmountPanel1;
				Assert.Equal("CHF", s.Get(() => amounts.BaseCurrencyText.Text));
				Pick(s, amounts.CurrencyComboBox, "EUR");
				Assert.Equal("0.931000 0.931000", s.Get(() => amounts.RateEdit.Text + " " + p.TaxRateNumberField.Text));
				Assert.Equal("1006.41", s.Get(() => amounts.BaseAmountEdit.Text));
				Assert.Equal("81.00", s.Get(() => p.VatNumberField.Text));
				Assert.Equal("75.41 CHF", s.Get(() => p.VatCurrencyAmountPanel.CaptionLabel.Text));
				Assert.Equal("1006.41", Cell(s, p.NominalAccountSplitPanel1.Grid, 6, 0));
				Assert.Equal("0.00 EUR", s.Get(() => p.VTransactionSumPanel1.OutOfBalanceEdit.Text));
				s.Type(p.ReferenceEdit, "EUR-7");
				Stubs.Record saved = Saved(s, "EUR-7");
				Assert.Equal(new object[] { "EUR", 0.931m, 1006.41m, 1081m }, new object[] { saved.Get("Currency"), saved.GetDecimal("Rate"), saved.GetDecimal("BaseTotal"), saved.GetDecimal("Total") });
				// The new entry after the save is in the base currency again.
				Assert.Equal(new[] { "Debit CHF", "1.000000" }, s.Get(() => new[] { p.NominalAccountSplitPanel1.Grid.Columns[2].HeaderText, p.TaxRateNumberField.Text }));
			}
		}

		/// <summary>A rate of 0 where it is inverse (USD in GBP; a tax rate ticked inverse) gives base amounts of 0 and the entry stays on screen.</summary>
		[Fact]
		public void ZeroInverseRateGivesBaseAmountsOfZero()
		{
			using (AppSession s = new AppSession("payable", "T17"))
			{
				var p = s.Form.InvoiceOrCreditNoteTransactionDetailFrame_0;
				var amounts = p.VForeignAmountRateBaseAmountPanel1;
				s.Execute("NewAction");
				s.Type(p.PersonalAccountEditPanel, "L2000");
				Pick(s, amounts.CurrencyComboBox, "USD");
				s.Type(amounts.AmountEdit, "1200");
				s.Type(amounts.RateEdit, "0");
				Assert.Equal(new[] { "1200.00", "0.00", "", "" }, new[] { s.Get(() => amounts.AmountEdit.Text), s.Get(() => amounts.BaseAmountEdit.Text),
					Cell(s, p.NominalAccountSplitPanel1.Grid, 6, 0), Cell(s, p.NominalAccountSplitPanel1.Grid, 6, 1) });
			}
			// Second session: a EUR entry with a tax rate of 0 and the inverse box ticked must
			// still show its amount and a VAT caption of 0.00.
			using (AppSession s = new AppSession("payable", "T15"))
			{
				var p = s.Form.InvoiceOrCreditNoteTransactionDetailFrame_0;
				s.Execute("NewAction");
				s.Type(p.PersonalAccountEditPanel, "L2000");
				Pick(s, p.VForeignAmountRateBaseAmountPanel1.CurrencyComboBox, "EUR");
				s.Type(p.VForeignAmountRateBaseAmountPanel1.AmountEdit, "1230");
				s.Type(p.TaxRateNumberField, "0");
				// A CheckBox flips Checked in OnClick, so invoking OnClick by reflection ticks the
				// box as a user's click does and raises Click.
				s.Run(() => typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(p.TaxRateIsInverseCheckBox, new object[] { EventArgs.Empty }));
				Assert.Equal(new[] { "True", "1230.00", "0.00 PLN" }, s.Get(() => new[] { p.TaxRateIsInverseCheckBox.Checked.ToString(),
					p.VForeignAmountRateBaseAmountPanel1.AmountEdit.Text, p.VatCurrencyAmountPanel.CaptionLabel.Text }));
			}
		}

		[Fact]
		public void DocumentDateRefreshesTheRateOfHeaderAndSplitLines()
		{
			TVInvoiceOrCreditNoteTransactionDetailPanel p;
			using (AppSession s = Enter("receivable", "K1000", "2000", out p))
			{
				var amounts = p.VForeignAmountRateBaseAmountPanel1;
				VStateGrid split = p.NominalAccountSplitPanel1.Grid;
				Pick(s, amounts.CurrencyComboBox, "USD");
				s.Type(amounts.RateEdit, "0.9");
				Assert.Equal("1800.00", Cell(s, split, 6, 0));
				s.Type(p.DocumentDateDateField, "15.08.2026");
				Assert.Equal(new[] { "0.880000", "1760.00" }, s.Get(() => new[] { amounts.RateEdit.Text, amounts.BaseAmountEdit.Text }));
				Assert.Equal("1760.00", Cell(s, split, 6, 0));
			}
		}

		/// <summary>
		/// From the value date 01.12.2026 the term 10-2 puts the due date 30 days later, on
		/// 31.12.2026, and gives a 2.00 % discount, which enables the discount type. The supplier's
		/// bank fills the bank box and the IBAN.
		/// </summary>
		[Fact]
		public void TermOfPaymentGivesDueDateAndDiscountAndPaymentTypeTheBank()
		{
			TVInvoiceOrCreditNoteTransactionDetailPanel p;
			using (AppSession s = Enter("payable", "L2000", "1081", out p))
			{
				s.Type(p.ValueDateDateField, "01.12.2026");
				Pick(s, p.TermOfPaymentField1.TermOfPaymentComboBox, "10-2");
				Assert.Equal("31.12.2026", s.Get(() => p.DueDateDateField.Text));
				Assert.Equal("2.00 %", s.Get(() => p.TermsOfPaymentPercentPanel.Caption));
				Assert.True(s.Get(() => p.DiscountTypeComboBox.Enabled));
				Assert.Equal("PostFinance AG CH4431999123000889012", s.Get(() => p.Bank1ComboBox.Text));
				Assert.Equal("CH4431999123000889012", s.Get(() => p.IbanVEdit.Text));
				// Cash needs no bank: the bank goes back to none and its fields are emptied.
				Pick(s, p.TypeOfPayment1ComboBox, "Cash");
				Assert.Equal(0, s.Get(() => p.Bank1ComboBox.SelectedIndex));
				Assert.Equal(new[] { "", "" }, new[] { s.Get(() => p.IbanVEdit.Text), s.Get(() => p.BanknameEdit.Text) });
				// Picking the bank again after cash refills its data, here the SWIFT code.
				Pick(s, p.Bank1ComboBox, "PostFinance");
				Assert.Equal("POFICHBEXXX", s.Get(() => p.SwiftVEdit.Text));
			}
		}

		/// <summary>
		/// The four bank fields are saved for L2000. L2001 replaces them with its own bank, and
		/// typing L2000 again must restore exactly the saved values, as on the first pick.
		/// </summary>
		[Fact]
		public void ChangedSupplierBringsItsOwnBankAsOnAFirstPick()
		{
			TVInvoiceOrCreditNoteTransactionDetailPanel p;
			using (AppSession s = Enter("payable", "L2000", "1081", out p))
			{
				Func<string[]> bank = () => s.Get(() => new[] { p.TypeOfPayment1ComboBox.Text, p.Bank1ComboBox.Text, p.IbanVEdit.Text, p.BanknameEdit.Text });
				string[] first = bank();
				s.Type(p.PersonalAccountEditPanel, "L2001");
				s.Idle();
				Assert.Equal("UBS Switzerland AG", s.Get(() => p.BanknameEdit.Text));
				s.Type(p.PersonalAccountEditPanel, "L2000");
				s.Idle();
				Assert.Equal(first, bank());
				// A bank chosen by key is taken as one picked in the list: the slip entry has no bank data.
				s.Press(Keys.Up, null, p.Bank1ComboBox);
				Assert.Equal(new[] { "PC payments", "" }, s.Get(() => new[] { p.Bank1ComboBox.Text, p.IbanVEdit.Text }));
			}
		}

		/// <summary>
		/// The base is -500, so 200 typed without a sign becomes -200.00. Column 0 then shows
		/// 40.00, which is 200 / 500 × 100.
		/// </summary>
		[Fact]
		public void InstalmentAmountTypedWithoutTheSignOfANegativeBaseTakesItsSign()
		{
			TVInvoiceOrCreditNoteTransactionDetailPanel p;
			using (AppSession s = Enter("receivable", "K1003", "-500", out p))
			{
				s.Run(() => p.PageControl1.SelectedTab = p.InstalmentTabSheet);
				VStateGrid grid = p.InstalmentListFrame.Grid;
				s.Type(p.NumberOfRatesNumberField, "2", grid);
				EditCell(s, grid, 1, 0, "200");
				Assert.Equal(new[] { "-200.00", "40.00" }, new[] { Cell(s, grid, 1, 0), Cell(s, grid, 0, 0) });
				// More than the base, in its direction, is refused.
				EditCell(s, grid, 1, 0, "-600");
				// The refused -600 leaves the cell at its last accepted value.
				Assert.Equal("-200.00", Cell(s, grid, 1, 0));
			}
		}

		/// <summary>
		/// Unlike Pick, every choice here is made with Press. The form must therefore treat a
		/// keyboard change in the term, currency and bank boxes as a committed choice.
		/// </summary>
		[Fact]
		public void AChoiceByKeyIsTakenAsAMousePick()
		{
			TVInvoiceOrCreditNoteTransactionDetailPanel p;
			using (AppSession s = Enter("receivable", "K1003", "1000", out p))
			{
				// Up in the term box leaves K1003's instalments ("3R") for "30": its due date replaces the instalment page.
				s.Press(Keys.Up, null, p.TermOfPaymentField1.TermOfPaymentComboBox);
				// Today is the expected base because the new entry's dates are left at today, and
				// 30 days net counts from there.
				Assert.Equal(new[] { "30 - 30 days net", "False", DateTime.Today.AddDays(30).ToString("dd.MM.yyyy") }, s.Get(() => new[] { p.TermOfPaymentField1.TermOfPaymentComboBox.Text,
					p.PageControl1.TabPages.Contains(p.InstalmentTabSheet).ToString(), p.DueDateDateField.Text }));
				// A typed first letter chooses the base currency and its rate, and a bank with its data.
				s.Press(Keys.C, 'c', p.VForeignAmountRateBaseAmountPanel1.CurrencyComboBox);
				Assert.Equal(new[] { "CHF", "1.000000" }, s.Get(() => new[] { p.VForeignAmountRateBaseAmountPanel1.CurrencyComboBox.Text, p.VForeignAmountRateBaseAmountPanel1.RateEdit.Text }));
				// Up from the current bank reaches an entry without bank data, which empties the
				// bank name. The typed r then selects the bank starting with that letter and fills
				// its name.
				s.Press(Keys.Up, null, p.BankComboBox);
				Assert.Equal("", s.Get(() => p.BanknameEdit.Text));
				s.Press(Keys.R, 'r', p.BankComboBox);
				Assert.Equal("Raiffeisen Schweiz", s.Get(() => p.BanknameEdit.Text));
			}
		}

		[Fact]
		public void SplitLinesKeepVatAndSumsInBalance()
		{
			TVInvoiceOrCreditNoteTransactionDetailPanel p;
			using (AppSession s = Enter("receivable", "K1000", "1081", out p))
			{
				VStateGrid split = p.NominalAccountSplitPanel1.Grid;
				var sums = p.VTransactionSumPanel1;
				EditCell(s, split, 3, 1, "600");
				Assert.Equal("48.60", s.Get(() => p.VatNumberField.Text));
				Assert.Equal("432.40 CHF", s.Get(() => sums.OutOfBalanceEdit.Text));
				EditCell(s, split, 0, 2, "3400");
				EditCell(s, split, 3, 2, "400");
				Assert.Equal(new[] { "3400", "V81", "32.40" }, new[] { Cell(s, split, 0, 2), Cell(s, split, 4, 2), Cell(s, split, 5, 2) });
				Assert.Equal("81.00", s.Get(() => p.VatNumberField.Text));
				Assert.Equal(new[] { "1,081.00 CHF", "1,081.00 CHF", "0.00 CHF" }, s.Get(() => new[] { sums.DebitSumEdit.Text, sums.CreditSumEdit.Text, sums.OutOfBalanceEdit.Text }));
			}
		}

		/// <summary>
		/// 500 gross at 8.1 % is 462.534… net, shown as 462.53. The VAT shown is 37.47, so 462.53 +
		/// 37.47 = 500.00 exactly, and the entry balances although 462.53 × 0.081 = 37.465 had to
		/// round up.
		/// </summary>
		[Fact]
		public void GrossAmountWhoseVatRoundsUpStaysInBalance()
		{
			TVInvoiceOrCreditNoteTransactionDetailPanel p;
			using (AppSession s = Enter("receivable", "K1000", "500", out p))
			{
				VStateGrid split = p.NominalAccountSplitPanel1.Grid;
				Assert.Equal(new[] { "462.53", "37.47" }, new[] { Cell(s, split, 3, 1), Cell(s, split, 5, 1) });
				Assert.Equal("0.00 CHF", s.Get(() => p.VTransactionSumPanel1.OutOfBalanceEdit.Text));
			}
		}

		/// <summary>
		/// From the value date 13.12.2026, three rates of 1000 are 333.33, 333.33 and the rest
		/// 333.34, due 30, 60 and 90 days later: 12.01, 11.02 and 13.03.2027.
		/// </summary>
		[Fact]
		public void InstalmentTermMakesTheRatesAsOpenItemsWithAmountsAndDueDates()
		{
			TVInvoiceOrCreditNoteTransactionDetailPanel p;
			using (AppSession s = Enter("receivable", "K1003", "1000", out p))
			{
				s.Type(p.ValueDateDateField, "13.12.2026");
				// K1003 pays in three instalments ("3R"): the instalment page replaces the due date.
				Func<bool> shown = () => s.Get(() => p.PageControl1.TabPages.Contains(p.InstalmentTabSheet));
				Assert.True(shown());
				Pick(s, p.TermOfPaymentField1.TermOfPaymentComboBox, "30 ");
				Assert.False(shown());
				Pick(s, p.TermOfPaymentField1.TermOfPaymentComboBox, "3R");
				Assert.True(shown());
				s.Type(p.ReferenceEdit, "INST-3");
				s.Run(() => p.PageControl1.SelectedTab = p.InstalmentTabSheet);
				VStateGrid grid = p.InstalmentListFrame.Grid;
				s.Type(p.NumberOfRatesNumberField, "3", grid);
				Assert.Equal(3, s.Get(() => grid.GetRowCount()));
				Assert.Equal(new[] { "333.33", "333.33", "333.34" }, Enumerable.Range(0, 3).Select(r => Cell(s, grid, 1, r)));
				Assert.Equal(new[] { "12.01.2027", "11.02.2027", "13.03.2027" }, Enumerable.Range(0, 3).Select(r => Cell(s, grid, 12, r)));
				Assert.Equal("0.00", s.Get(() => p.AmountNumberField.Text));
				Assert.Equal(new[] { "Bank transfer", "Raiffeisen Schweiz CH8080808001234567890" }, new[] { Cell(s, grid, 13, 0), Cell(s, grid, 14, 0) });
				// The drop-down columns list the terms without instalments, the payment types and the banks.
				Assert.Equal(new[] { "", "10-2", "30" }, s.Get(() => ((VDataGridEditColumn)grid.Columns[2]).Items.Select(t => t.Trim()).ToArray()));
				Assert.Contains("Cash", s.Get(() => ((VDataGridEditColumn)grid.Columns[13]).Items));
				Assert.Contains("Raiffeisen Schweiz CH8080808001234567890", s.Get(() => ((VDataGridEditColumn)grid.Columns[14]).Items));
				// Picking item 1 (10-2) in row 0's term column gives a discount of 2.000, due 10
				// days after 13.12.2026, that is 23.12.2026. The row's own due date stays
				// 12.01.2027.
				s.Run(() => grid.Pick(2, 0, 1));
				Assert.Equal(new[] { "12.01.2027", "2.000", "23.12.2026" }, new[] { Cell(s, grid, 12, 0), Cell(s, grid, 4, 0), Cell(s, grid, 5, 0) });
				// The third due date moves to 15.03.2027. The stored open items show it as
				// 2027-03-15, while the first two keep their computed dates.
				EditCell(s, grid, 12, 2, "15.03.2027");
				Stubs.Record saved = Saved(s, "INST-3");
				var items = Stubs.Store.Table("openitems").Where(o => o.Get("TransactionId") == saved.Id).Select(o => o.Get("Amount") + " " + o.Get("DueDate"));
				Assert.Equal(new[] { "333.33 2027-01-12", "333.33 2027-02-11", "333.34 2027-03-15" }, items);
				// Opened again from the list, the saved instalments show on their page, the term's discount as when it was chosen.
				s.Execute("BackAction");
				s.Run(() => s.Form.VInvoiceOrCreditNoteTransactionListFrame1.Grid.CurrentCell = s.Form.VInvoiceOrCreditNoteTransactionListFrame1.Grid.Rows[0].Cells[1]);
				s.Execute("DetailAction");
				Assert.True(shown());
				Assert.Equal("0.00 %", s.Get(() => p.TermsOfPaymentPercentPanel.Caption));
				Assert.Equal(new[] { "12.01.2027", "11.02.2027", "15.03.2027" }, Enumerable.Range(0, 3).Select(r => Cell(s, grid, 12, r)));
			}
		}

		/// <summary>
		/// Pick gives row 1 the term 10-2, which fills the term, 10 days, 2.000 and 14.12.2026 + 10
		/// = 24.12.2026. After a save and a reopen these four columns must read the same. Save
		/// stays disabled until a grid cell is edited.
		/// </summary>
		[Fact]
		public void SavedInstalmentRowKeepsItsDiscountAndAGridEditEnablesSave()
		{
			TVInvoiceOrCreditNoteTransactionDetailPanel p;
			using (AppSession s = Enter("receivable", "K1003", "900", out p))
			{
				s.Type(p.ValueDateDateField, "14.12.2026");
				s.Type(p.ReferenceEdit, "INST-D");
				s.Run(() => p.PageControl1.SelectedTab = p.InstalmentTabSheet);
				VStateGrid grid = p.InstalmentListFrame.Grid;
				s.Type(p.NumberOfRatesNumberField, "3", grid);
				s.Run(() => { grid.CurrentCell = grid.Rows[1].Cells[2]; grid.Pick(2, 1, 1); });
				// Columns 2 to 5 of row 1 are trimmed, as the term text in these cells can carry
				// padding, as in the column items above.
				Func<string[]> discount = () => Enumerable.Range(2, 4).Select(c => Cell(s, grid, c, 1).Trim()).ToArray();
				Assert.Equal(new[] { "10-2", "10", "2.000", "24.12.2026" }, discount());
				Saved(s, "INST-D");
				s.Execute("BackAction");
				s.Run(() => s.Form.VInvoiceOrCreditNoteTransactionListFrame1.Grid.CurrentCell = s.Form.VInvoiceOrCreditNoteTransactionListFrame1.Grid.Rows[0].Cells[1]);
				s.Execute("DetailAction");
				s.Run(() => p.PageControl1.SelectedTab = p.InstalmentTabSheet);
				Assert.Equal(new[] { "10-2", "10", "2.000", "24.12.2026" }, discount());
				Assert.False(s.IsEnabled("SaveAction"));
				EditCell(s, grid, 12, 2, "20.03.2027");
				Assert.True(s.IsEnabled("SaveAction"));
			}
		}

		/// <summary>
		/// Row 2 is RE26-0103, which has instalments. The instalment tab is selected before New
		/// replaces the entry. On reopening, only the selected tab's page may be Visible, so no
		/// other tab's page shows through.
		/// </summary>
		[Fact]
		public void InstalmentPageComingBackLeavesTheSelectedTabsPageShown()
		{
			using (AppSession s = new AppSession("receivable"))
			{
				TVInvoiceOrCreditNoteTransactionDetailPanel p = s.Form.InvoiceOrCreditNoteTransactionDetailFrame_0;
				VStateGrid list = OpenTransaction(s, 2);
				s.Run(() => p.PageControl1.SelectedTab = p.InstalmentTabSheet);
				s.Execute("NewAction");
				s.Execute("BackAction");
				s.Run(() => list.CurrentCell = list.Rows[2].Cells[1]);
				s.Execute("DetailAction");
				Assert.Equal("RE26-0103 True", s.Get(() => p.ReferenceEdit.Text + " " + p.PageControl1.TabPages.Contains(p.InstalmentTabSheet)));
				Assert.Equal(new[] { s.Get(() => p.PageControl1.SelectedTab.Name) }, s.Get(() => p.PageControl1.TabPages.Cast<TabPage>().Where(t => t.Visible).Select(t => t.Name).ToArray()));
			}
		}

		/// <summary>
		/// Row 1 is RE26-0102, which has no instalments. Next moves to RE26-0103, which has them,
		/// so its due date is hidden.
		/// </summary>
		[Fact]
		public void NextToAnInstalmentEntryHidesTheDueDateAndPreviousShowsItAgain()
		{
			using (AppSession s = new AppSession("receivable"))
			{
				TVInvoiceOrCreditNoteTransactionDetailPanel p = s.Form.InvoiceOrCreditNoteTransactionDetailFrame_0;
				OpenTransaction(s, 1);
				s.Execute("NextAction");
				Func<string> view = () => s.Get(() => p.ReferenceEdit.Text + " " + p.PageControl1.TabPages.Contains(p.InstalmentTabSheet) + " " + p.DueDateDateField.Visible);
				Assert.Equal("RE26-0103 True False", view());
				// The screen shows the panel's plain background where the due date was.
				System.Drawing.Rectangle r = s.Get(() => p.PaymentTermsPanel.RectangleToScreen(System.Drawing.Rectangle.Union(p.DueDateLabel.Bounds, p.DueDateDateField.Bounds)));
				// The bitmap has the size of the due date's area. A single distinct colour over
				// all r.Width × r.Height pixels means nothing is drawn there. The pixels are
				// copied from the real screen, so the form must be shown and uncovered.
				using (System.Drawing.Bitmap screen = new System.Drawing.Bitmap(r.Width, r.Height))
				{
					s.Run(() => System.Drawing.Graphics.FromImage(screen).CopyFromScreen(r.Location, System.Drawing.Point.Empty, r.Size));
					Assert.Single(Enumerable.Range(0, r.Width * r.Height).Select(i => screen.GetPixel(i % r.Width, i / r.Width)).Distinct());
				}
				// Previous while the instalments show: the page beside them shows in their place.
				s.Run(() => p.PageControl1.SelectedTab = p.InstalmentTabSheet);
				s.Execute("PreviousAction");
				Assert.Equal("AddressTabSheet True False", s.Get(() => p.PageControl1.SelectedTab.Name + " " + p.PageControl1.SelectedTab.Visible + " " + p.InstalmentTabSheet.Visible));
				s.Run(() => p.PageControl1.SelectedTab = p.DetailTabSheet);
				Assert.Equal("RE26-0102 False True", view());
			}
		}

		/// <summary>A foreign-currency entry saved, reopened, dated anew and saved again keeps its VAT in CHF at the rate it shows; a currency picked then takes the rate of its tax date.</summary>
		[Fact]
		public void ReopenedForeignCurrencyEntryKeepsItsVatInBaseCurrency()
		{
			// T5 is dated 07.12 and then 08.12.2026, and each time it is saved and reopened
			// through Back and Detail. After the second reopen, both the VAT shown and the stored
			// tax line must still be 913.68 CHF at 0.94.
			using (AppSession s = new AppSession("receivable", "T5"))
			{
				var p = s.Form.InvoiceOrCreditNoteTransactionDetailFrame_0;
				foreach (string date in new[] { "07.12.2026", "08.12.2026" })
				{
					s.Type(p.VTransactionDateFinancialYearPanel1.TransactionDateField, date, p.ReferenceEdit);
					s.Execute("SaveAction");
					s.Execute("BackAction");
					s.Execute("DetailAction");
				}
				Assert.Equal(new[] { "0.940000", "913.68 CHF" }, s.Get(() => new[] { p.TaxRateNumberField.Text, p.VatCurrencyAmountPanel.CaptionLabel.Text }));
				Assert.Equal(913.68m, Stubs.Store.Where("transactionentries", e => e.Get("TransactionId") == "T5" && e.Get("Kind") == "T").Single().GetDecimal("BaseCredit"));
				// A currency picked after that takes its own rate, 0.875 for USD, instead of
				// keeping 0.94.
				Pick(s, p.VForeignAmountRateBaseAmountPanel1.CurrencyComboBox, "USD");
				Assert.Equal("0.875000", s.Get(() => p.VForeignAmountRateBaseAmountPanel1.RateEdit.Text));
			}
		}
	}
}
