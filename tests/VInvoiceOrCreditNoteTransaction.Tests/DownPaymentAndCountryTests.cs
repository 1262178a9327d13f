using System;
using System.Linq;
using System.Windows.Forms;
using Record = Stubs.Record;
using Store = Stubs.Store;
using Xunit;

namespace VInvoiceOrCreditNoteTransaction.Tests
{
	/// <summary>
	/// Final invoices with down payments and their allocation, the Polish JPK VAT and KSeF data, the overdraft and notes of
	/// an account, and the jumps to the chart of accounts and the customer.
	/// </summary>
	public class DownPaymentAndCountryTests
	{
		/// <summary>A left click on a grid cell, as a user ticks a row.</summary>
		private static void ClickCell(VarCom10.VStateGrid grid, int col, int row)
		{
			typeof(DataGridView).GetMethod("OnCellMouseClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
				.Invoke(grid, new object[] { new DataGridViewCellMouseEventArgs(col, row, 2, 2, new MouseEventArgs(MouseButtons.Left, 1, 2, 2, 0)) });
		}

		private static string[] Column(AppSession s, VarCom10.VStateGrid grid, int col)
		{
			return s.Get(() => Enumerable.Range(0, grid.GetRowCount()).Select(r => grid.GetCellValueAsString(col, r)).ToArray());
		}

		private static TabPage SplitPage(AppSession s, string text)
		{
			return s.Get(() => s.Form.InvoiceOrCreditNoteTransactionDetailFrame_0.NominalAccountSplitPanel1.PageControl1.TabPages.Cast<TabPage>().FirstOrDefault(t => t.Text == text));
		}

		/// <summary>The open modeless window of type T (a stand-in's plain Form when T is Form and the title starts with title).</summary>
		private static Form Window<T>(AppSession s, string title = "") where T : Form
		{
			return s.Get(() => Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && f.Text.StartsWith(title)));
		}

		/// <summary>Types text into a grid cell as a user does and moves on to the next column.</summary>
		private static void TypeCell(AppSession s, VarCom10.VStateGrid grid, int col, int row, string text)
		{
			s.Run(() => { grid.CurrentCell = grid.Rows[row].Cells[col]; grid.BeginEdit(true); grid.EditingControl.Text = text; grid.CurrentCell = grid.Rows[row].Cells[col + 1]; });
		}

		/// <summary>
		/// A final invoice with down payments as a user enters it: Lumière SA (K1003), 12000 EUR, type final invoice, order A-2026-17; on the Down Payments
		/// tab Reload lists the order's two received down payments, AZ26-0011's settlement is typed over when one is given, both are ticked; on the request
		/// tab the second request is ticked; Accept makes the split lines. Returns the split's account column after Accept.
		/// </summary>
		private static string[] EnterFinalInvoiceWithDownPayments(AppSession s, string settlement = null)
		{
			var p = s.Form.InvoiceOrCreditNoteTransactionDetailFrame_0;
			Assert.Null(SplitPage(s, "Down Payments"));
			s.Type(p.PersonalAccountEditPanel, "K1003");
			s.Type(p.VForeignAmountRateBaseAmountPanel1.AmountEdit, "12000");
			s.Run(() => { p.TransactionTypeComboBox.Focus(); p.TransactionTypeComboBox.SelectedIndex = 2; AppSession.Leave(p.TransactionTypeComboBox); });
			s.Type(p.ProcessIdEdit, "A-2026-17");
			s.Idle();
			TabPage itemsPage = SplitPage(s, "Down Payments"), requestsPage = SplitPage(s, "Down Payment Request Data");
			Assert.NotNull(itemsPage);
			Assert.NotNull(requestsPage);
			TVOpenItemCallbackListFrame items = s.Get(() => AppSession.Find<TVOpenItemCallbackListFrame>(itemsPage));
			TVDownPaymentRequestDataCallbackListFrame requests = s.Get(() => AppSession.Find<TVDownPaymentRequestDataCallbackListFrame>(requestsPage));
			Assert.Equal("A-2026-17", s.Get(() => items.OrderNumberEdit.Text));

			s.Run(() => p.NominalAccountSplitPanel1.PageControl1.SelectedTab = itemsPage);
			s.Run(() => items.ReloadBitBtn.PerformClick());
			s.Idle();
			Assert.Equal(new[] { "AZ26-0011", "AZ26-0014" }, Column(s, items.Grid, 2));
			if (settlement != null)
				TypeCell(s, items.Grid, (int)PersonalAccWrapper.DownPaymentOpenItemDataDSRow.SetAmount, 0, settlement);
			s.Run(() => { ClickCell(items.Grid, 13, 0); ClickCell(items.Grid, 13, 1); });

			s.Run(() => p.NominalAccountSplitPanel1.PageControl1.SelectedTab = requestsPage);
			s.Run(() => requests.ReloadBitBtn.PerformClick());
			s.Idle();
			Assert.Equal(new[] { "AF26-0031", "AF26-0035" }, Column(s, requests.Grid, 1));
			s.Run(() => ClickCell(requests.Grid, 12, 1));

			s.Run(() => p.NominalAccountSplitPanel1.PageControl1.SelectedTab = itemsPage);
			s.Run(() => items.AcceptButton.PerformClick());
			s.Idle();
			return Column(s, p.NominalAccountSplitPanel1.Grid, 0);
		}

		[Fact]
		public void FinalInvoiceSettlesTheTickedDownPaymentsOfItsOrder()
		{
			using (AppSession s = new AppSession("receivable"))
			{
				string[] accounts = EnterFinalInvoiceWithDownPayments(s);
				// Per down payment: the customer's line for the gross amount and the intermediate account for the net.
				Assert.Equal(new[] { "1100", "1190", "1100", "1190" }, accounts.Skip(2).Take(4));

				s.Execute("SaveAction");
				// The next entry is a plain invoice: no down payment pages.
				Assert.Null(SplitPage(s, "Down Payments") ?? SplitPage(s, "Down Payment Request Data"));
				Record saved = Store.Table("transactions").Last();
				Assert.Equal("PA4", saved.Get("AccountId"));
				Assert.True(saved.GetBool("FinalDownPayment"));
				Assert.Equal(6, Store.Where("transactionentries", e => e.Get("TransactionId") == saved.Id && e.Get("Kind") == "D").Count());
				foreach (string item in new[] { "OI521", "OI522" })
				{
					Assert.Equal(0m, Store.Get("openitems", item).GetDecimal("OpenAmount"));
					Assert.Equal(saved.Id, Store.Get("openitems", item).Get("SettledBy"));
				}
				Assert.Equal(saved.Id, Store.Get("downpaymentrequests", "DPR2").Get("FinalInvoiceId"));
				Assert.Equal("", Store.Get("downpaymentrequests", "DPR1").Get("FinalInvoiceId"));
				// What the customer still owes: the invoice less the 7000 paid in advance.
				Assert.Equal(5000m, Store.Where("openitems", o => o.Get("TransactionId") == saved.Id).Single().GetDecimal("OpenAmount"));
			}
		}

		/// <summary>A settlement typed without its sign shows, as a number, with the sign it settles the down payment with.</summary>
		[Fact]
		public void SettlementTypedWithoutItsSignShowsTheSignItIsSettledWith()
		{
			using (AppSession s = new AppSession("receivable"))
			{
				EnterFinalInvoiceWithDownPayments(s, "1500");
				TVOpenItemCallbackListFrame items = s.Get(() => AppSession.Find<TVOpenItemCallbackListFrame>(SplitPage(s, "Down Payments")));
				Assert.Equal(-1500m, s.Get(() => items.Grid.GetCellValue((int)PersonalAccWrapper.DownPaymentOpenItemDataDSRow.SetAmount, 0)));
				Assert.Equal("-1500.00", Column(s, items.Grid, (int)PersonalAccWrapper.DownPaymentOpenItemDataDSRow.SetAmount)[0]);
			}
		}

		/// <summary>
		/// The rest of a partly settled down payment: the next final invoice of the order is offered AZ26-0011's open 3500 and settles it; deleting the
		/// first final invoice opens again only what it settled.
		/// </summary>
		[Fact]
		public void NextFinalInvoiceSettlesTheRestOfAPartlySettledDownPayment()
		{
			using (AppSession s = new AppSession("receivable"))
			{
				var p = s.Form.InvoiceOrCreditNoteTransactionDetailFrame_0;
				EnterFinalInvoiceWithDownPayments(s, "1500");
				s.Execute("SaveAction");
				string first = Store.Table("transactions").Last().Get("SequenceNumber");
				s.Execute("BackAction");
				s.Type(p.PersonalAccountEditPanel, "K1003");
				s.Type(p.VForeignAmountRateBaseAmountPanel1.AmountEdit, "12000");
				s.Run(() => { p.TransactionTypeComboBox.Focus(); p.TransactionTypeComboBox.SelectedIndex = 2; AppSession.Leave(p.TransactionTypeComboBox); });
				s.Type(p.ProcessIdEdit, "A-2026-17");
				s.Idle();
				TabPage page = SplitPage(s, "Down Payments");
				TVOpenItemCallbackListFrame items = s.Get(() => AppSession.Find<TVOpenItemCallbackListFrame>(page));
				s.Run(() => { p.NominalAccountSplitPanel1.PageControl1.SelectedTab = page; items.ReloadBitBtn.PerformClick(); });
				s.Idle();
				Assert.Equal(new[] { "AZ26-0011", "-3500.00" }, new[] { Column(s, items.Grid, 2).Single(), Column(s, items.Grid, 7).Single() });
				s.Run(() => { ClickCell(items.Grid, 13, 0); items.AcceptButton.PerformClick(); });
				s.Idle();
				s.Execute("SaveAction");
				// The customer owes the second 12000 less the 3500 it settled.
				Record second = Store.Table("transactions").Last();
				Assert.Equal(8500m, Store.Where("openitems", o => o.Get("TransactionId") == second.Id).Single().GetDecimal("OpenAmount"));

				s.Execute("BackAction");
				s.Execute("PreviousAction");
				s.Execute("PreviousAction");
				Assert.Equal(first, s.Get(() => p.SequenceNumberEdit.Text));
				s.Execute("DeleteAction");
				Assert.Equal(new[] { -1500m, -2000m }, new[] { "OI521", "OI522" }.Select(i => Store.Get("openitems", i).GetDecimal("OpenAmount")));
			}
		}

		/// <summary>
		/// Two final invoices in a row: the second, for Müller Bau (K1000) and saved without Accept, takes none of the first's down
		/// payments; opened again, the first shows its own down-payment lines, VAT and lists, and each its own account's balance.
		/// </summary>
		[Fact]
		public void NextFinalInvoiceTakesNoDownPaymentOfTheOneBeforeAndTheFirstShowsItsOwnAgain()
		{
			using (AppSession s = new AppSession("receivable"))
			{
				var p = s.Form.InvoiceOrCreditNoteTransactionDetailFrame_0;
				string[] accounts = EnterFinalInvoiceWithDownPayments(s);
				string vat = s.Get(() => p.VatNumberField.Text);
				s.Execute("SaveAction");
				// From the allocation of the down payments back to the next entry.
				s.Execute("BackAction");
				s.Type(p.PersonalAccountEditPanel, "K1000");
				s.Type(p.VForeignAmountRateBaseAmountPanel1.AmountEdit, "1000");
				s.Run(() => { p.TransactionTypeComboBox.Focus(); p.TransactionTypeComboBox.SelectedIndex = 2; AppSession.Leave(p.TransactionTypeComboBox); });
				s.Execute("SaveAction");
				Record second = Store.Table("transactions").Last();
				Assert.Equal("PA1", second.Get("AccountId"));
				Assert.Empty(Store.Where("transactionentries", e => e.Get("TransactionId") == second.Id && e.Get("Kind") == "D"));
				Assert.Equal(1000m, Store.Where("openitems", o => o.Get("TransactionId") == second.Id).Single().GetDecimal("OpenAmount"));

				// From the blank entry that follows, Previous shows the saved one, then the one before.
				s.Execute("PreviousAction");
				s.Execute("PreviousAction");
				Assert.Equal("K1003 16,848.68 CHF", s.Get(() => p.PersonalAccountEditPanel.Text + " " + p.PersonalAccountBalanceCurrencyAmountPanel.CaptionLabel.Text));
				Assert.Equal(accounts, Column(s, p.NominalAccountSplitPanel1.Grid, 0));
				// As after Accept: the VAT of the invoice less that of its down payments (899.17 - 374.65 - 149.86).
				Assert.Equal(new[] { "374.66", "374.66" }, new[] { vat, s.Get(() => p.VatNumberField.Text) });
				TVOpenItemCallbackListFrame items = s.Get(() => AppSession.Find<TVOpenItemCallbackListFrame>(SplitPage(s, "Down Payments")));
				Assert.Equal("A-2026-17", s.Get(() => items.OrderNumberEdit.Text));
				Assert.All(Column(s, items.Grid, 2), c => Assert.Equal("", c));
				s.Execute("NextAction");
				Assert.Equal("K1000 3,500.82 CHF", s.Get(() => p.PersonalAccountEditPanel.Text + " " + p.PersonalAccountBalanceCurrencyAmountPanel.CaptionLabel.Text));
			}
		}

		[Fact]
		public void SavedFinalInvoiceOpensTheAllocationOfItsDownPaymentsOnTheIntermediateAccount()
		{
			using (AppSession s = new AppSession("receivable"))
			{
				EnterFinalInvoiceWithDownPayments(s);
				s.Execute("SaveAction");
				var list = s.Form.NLAccountOpenItemAllocationListPanel1;
				// The received down payments credited 1190; the final invoice debits it again, in CHF at its own rate.
				Assert.Equal(new[] { "-4347.83", "-1739.13", "4306.20", "1722.48" }, Column(s, list.Grid, 6));
				Assert.False(s.Get(() => s.Form.OpenNLAllocationAction.Enabled));
				s.Run(() => { for (int row = 0; row < 4; row++) ClickCell(list.Grid, 0, row); });
				s.Run(() => list.AllocateButton.PerformClick());
				s.Idle();
				// The rate difference is allocated as an adjustment.
				s.Run(() => AppSession.Find<VNLAccountOpenItem.TVNLAccountAllocationAdjustmentDetailPanel>(s.Form).OkButton.PerformClick());
				s.Idle();

				Record allocation = Assert.Single(Store.Table("nlallocations"));
				Assert.Equal(58.28m, allocation.GetDecimal("Adjustment"));
				Assert.All(Store.Table("nlopenitems"), i => Assert.Equal(0m, i.GetDecimal("OpenAmount")));
				Assert.Contains("Adjustment: 58.28", s.Get(() => s.Form.NLAccountOpenItemAllocationDetailPanel1.Memo.Text));

				s.Run(() => s.Form.NLAccountOpenItemAllocationDetailPanel1.BackButton.PerformClick());
				s.Run(() => s.Form.LoadOpenItemsToolButton.PerformClick());
				s.Idle();
				Assert.All(Column(s, list.Grid, 6), open => Assert.Equal("", open));
			}
		}

		[Fact]
		public void PolishInvoiceKeepsItsJpkMarkersAndKsefNumber()
		{
			using (AppSession s = new AppSession("receivable"))
			{
				s.Run(() => s.Form.FirmaComboBox.SelectedIndex = s.Form.FirmaComboBox.Items.IndexOf("Wisla Handel Sp. z o.o."));
				s.Idle();
				var p = s.Form.InvoiceOrCreditNoteTransactionDetailFrame_0;
				s.Type(p.PersonalAccountEditPanel, "K1000");
				s.Type(p.VForeignAmountRateBaseAmountPanel1.AmountEdit, "1230");
				// Kowalski's account presets the TP indicator.
				Assert.True(s.Get(() => p.TPCheckBox.Checked));

				Assert.False(s.Get(() => p.KsefNumberTypeComboBox.Enabled));
				s.Type(p.KsefNumberEdit, "5213017228-20261213-0A1B2C3D4E5F-01");
				Assert.True(s.Get(() => p.KsefNumberTypeComboBox.Enabled));
				Assert.Equal("KSeF number", s.Get(() => p.KsefNumberTypeComboBox.Text));

				s.Run(() => p.PageControl1.SelectedTab = p.JpkVatTabSheet);
				s.Run(() => { p.FPCheckBox.Checked = true; p.ROCheckBox.Checked = true; p.GTU05CheckBox.Checked = true; p.MPPCheckBox.Checked = true; });
				// The document types exclude one another.
				Assert.False(s.Get(() => p.FPCheckBox.Checked));
				s.Execute("SaveAction");

				Record saved = Store.Table("transactions").Last();
				Assert.Equal("C2", saved.Get("CompanyId"));
				Assert.Equal("5213017228-20261213-0A1B2C3D4E5F-01", saved.Get("KsefNumber"));
				Assert.Equal("KSEF", saved.Get("KsefNumberType"));
				Assert.Equal(new[] { "Gtu05", "MPP", "RO", "TP" }, saved.Get("JpkVat").Split(' ').OrderBy(m => m, StringComparer.Ordinal));

				// The next invoice, with no document type ticked, is of none of the five types (not the first, WEW).
				s.Type(p.PersonalAccountEditPanel, "K1000");
				s.Type(p.VForeignAmountRateBaseAmountPanel1.AmountEdit, "100");
				s.Execute("SaveAction");
				Assert.Equal("NONE TP", Store.Table("transactions").Last().Get("JpkVat"));
			}
		}

		/// <summary>Opens C2 (PLN) on a new entry of Kowalski (K1000) for 1230 EUR with the 23 % tax code.</summary>
		private static TVInvoiceOrCreditNoteTransactionDetailPanel EnterPolishEuroInvoice(AppSession s)
		{
			s.Run(() => s.Form.FirmaComboBox.SelectedIndex = s.Form.FirmaComboBox.Items.IndexOf("Wisla Handel Sp. z o.o."));
			s.Idle();
			var p = s.Form.InvoiceOrCreditNoteTransactionDetailFrame_0;
			s.Type(p.PersonalAccountEditPanel, "K1000");
			s.Type(p.VForeignAmountRateBaseAmountPanel1.AmountEdit, "1230");
			ComboBox currency = p.VForeignAmountRateBaseAmountPanel1.CurrencyComboBox;
			s.Run(() =>
			{
				currency.SelectedIndex = currency.Items.IndexOf("EUR");
				typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(currency, new object[] { EventArgs.Empty });
			});
			s.Idle();
			return p;
		}

		/// <summary>The tax rate, the exchange rate and the header's VAT in PLN.</summary>
		private static string[] Rates(AppSession s, TVInvoiceOrCreditNoteTransactionDetailPanel p)
		{
			return s.Get(() => new[] { p.TaxRateNumberField.Text, p.VForeignAmountRateBaseAmountPanel1.RateEdit.Text, p.VatCurrencyAmountPanel.CaptionLabel.Text });
		}

		/// <summary>The VAT in PLN is 230 EUR at the tax rate, not at the exchange rate, in the header and in the stored tax line.</summary>
		[Fact]
		public void PolishVatInBaseCurrencyFollowsTheTaxRate()
		{
			using (AppSession s = new AppSession("receivable"))
			{
				var p = EnterPolishEuroInvoice(s);
				Assert.Equal(new[] { "4.249000", "4.250000", "977.27 PLN" }, Rates(s, p));
				s.Type(p.TaxRateNumberField, "4.3");
				Assert.Equal("989.00 PLN", s.Get(() => p.VatCurrencyAmountPanel.CaptionLabel.Text));
				s.Execute("SaveAction");
				Record saved = Store.Table("transactions").Last();
				Record tax = Store.Where("transactionentries", e => e.Get("TransactionId") == saved.Id && e.Get("Kind") == "T").Single();
				Assert.Equal(new[] { 230m, 989m }, new[] { tax.GetDecimal("Credit"), tax.GetDecimal("BaseCredit") });
			}
		}

		/// <summary>Each tax date the user enters, also the first one again, gives the tax-office rate of that date and the VAT in PLN at it.</summary>
		[Fact]
		public void PolishTaxDateGivesTheTaxRateOfThatDate()
		{
			using (AppSession s = new AppSession("receivable"))
			{
				var p = EnterPolishEuroInvoice(s);
				s.Type(p.TaxDateField, "05.12.2026");
				Assert.Equal(new[] { "4.258000", "4.250000", "979.34 PLN" }, Rates(s, p));
				s.Type(p.TaxDateField, "14.12.2026");
				Assert.Equal(new[] { "4.249000", "4.250000", "977.27 PLN" }, Rates(s, p));
				// A date before the first tax-office rate says that it has none.
				int asked = s.Questions.Count;
				s.Type(p.TaxDateField, "01.11.2026");
				Assert.Equal(new[] { "No conversion rate from EUR to PLN on 2026-11-01 in table TAXOFFICE." }, s.Questions.Skip(asked));
			}
		}

		/// <summary>
		/// A QR bill with a QR reference read while the cursor is in the supplier's short name (where tabbing from the code
		/// leaves it): moving on from the name keeps the slip payment of the bill, and the entry is saved with it.
		/// </summary>
		[Fact]
		public void QrBillKeepsItsSlipPaymentWhenTheCursorLeavesTheSupplierName()
		{
			const string QRBill = "SPC\n0200\n1\nCH4431999123000889012\nS\nPapeterie Zürcher AG\nLimmatquai\n52\n8001\nZürich\nCH\n\n\n\n\n\n\n\n"
				+ "1234.50\nCHF\nS\nAlpen Handel AG\nBahnhofstrasse\n1\n8001\nZürich\nCH\nQRR\n210000000003139471430009017\nRechnung 4711\nEPD";
			using (AppSession s = new AppSession("payable"))
			{
				var p = s.Form.InvoiceOrCreditNoteTransactionDetailFrame_0;
				s.Run(() => p.PersonalAccountDetailEditPanel.Focus());
				s.AnswerWith(DialogResult.None);
				s.Run(() => s.Form.BeginInvoke(new Action(() => s.Form.InputSwissQRCodeToolButton.PerformClick())));
				s.Idle();
				var dialog = s.Get(() => Application.OpenForms.OfType<VPersonalAccountDialogs.TInputSwissQRCodeDialog>().Single(d => d.Visible));
				s.Run(() => { dialog.QRCodeMemo.Text = QRBill; dialog.OkButton.PerformClick(); });
				s.Idle();
				s.Run(() => AppSession.Leave(p.PersonalAccountDetailEditPanel));
				Assert.Equal(new[] { "L2000", "ESR payment slip", "PC payments" }, s.Get(() => new[] { p.PersonalAccountEditPanel.Text, p.TypeOfPayment1ComboBox.Text, p.Bank1ComboBox.Text }));
				s.AnswerWith(DialogResult.No);
				s.Execute("SaveAction");
				Assert.Equal("ESR", Store.Table("transactions").Last().Get("PaymentType"));
			}
		}

		[Fact]
		public void OverdrawnCustomerShowsItsBalanceAgainstTheLimitAndItsNotes()
		{
			using (AppSession s = new AppSession("receivable"))
			{
				var p = s.Form.InvoiceOrCreditNoteTransactionDetailFrame_0;
				s.Type(p.PersonalAccountEditPanel, "K1001");
				Assert.True(s.Get(() => p.AmountOverdrawnButton.Visible && p.NotesButton.Visible));
				s.Run(() => p.AmountOverdrawnButton.PerformClick());
				s.Run(() => p.NotesButton.PerformClick());
				s.Idle();
				var overdraft = (VPersonalAccountDialogs.TVOverdraftCreditLimitForm)Window<VPersonalAccountDialogs.TVOverdraftCreditLimitForm>(s);
				Assert.Equal(new[] { 5999.55m.ToString("N2"), 5000m.ToString("N2"), 999.55m.ToString("N2") },
					s.Get(() => new[] { overdraft.BalanceLabel.Text, overdraft.CreditLimitLabel.Text, overdraft.OverdraftLabel.Text }));
				var notes = (VPersonalAccountDialogs.TVPersonalAccountNotesForm)Window<VPersonalAccountDialogs.TVPersonalAccountNotesForm>(s);
				Assert.Equal("Credit limit reached: deliver only against prepayment.", s.Get(() => notes.NotesMemo.Text));

				// Lumière SA is far below its limit and has no notes.
				s.Type(p.PersonalAccountEditPanel, "K1003");
				Assert.False(s.Get(() => p.AmountOverdrawnButton.Visible || p.NotesButton.Visible));
			}
		}

		[Fact]
		public void ChartOfAccountsAndCustomerOpenTheObjectsTheyName()
		{
			using (AppSession s = new AppSession("receivable"))
			{
				s.Type(s.Form.InvoiceOrCreditNoteTransactionDetailFrame_0.PersonalAccountEditPanel, "K1001");
				s.Run(() => s.Form.ChartOfAccountsToolButton.PerformClick());
				s.Run(() => s.Form.OpenCustomerToolButton.PerformClick());
				s.Idle();
				// C1's ledger (chart of accounts KP-CH) and the customer Berger Sport (PA2).
				Form chart = Window<Form>(s, "ledgers LED1");
				Form customer = Window<Form>(s, "TVCustomerInfoForm PA2");
				Assert.Contains("Code: KP-CH", s.Get(() => chart.Controls[0].Text));
				Assert.Contains("Name: Berger Sport GmbH", s.Get(() => customer.Controls[0].Text));
			}
		}
	}
}
