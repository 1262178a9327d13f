/*
 * Tests entering, numbering, saving, deleting, reversing and reloading entries on the detail
 * panel, and how final invoices handle their down payments, by acting as a user through
 * AppSession. Helpers at the end move between the batch list, the transaction list and the detail
 * page, type into fields and leave them, and read split lines and list columns as text. Messages
 * the program shows are counted and read in s.Questions, and s.AnswerWith sets the reply before
 * the action that asks. Stored effects are checked in the Stubs.Store tables by id, sequence
 * number or reference.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Stubs;
using Xunit;
using Record = Stubs.Record;

namespace VInvoiceOrCreditNoteTransaction.Tests
{
	/// <summary>Entering, saving and changing invoices and credit notes on the detail page.</summary>
	public class EntryTests
	{
		// ---- New entry, invoice or credit note

		[Fact]
		public void NewEntryIsAnInvoiceOfTodayInTheOpenYear()
		{
			// The account, reference and date are changed so that New has something to ask about,
			// and its question is recorded in s.Questions. The new entry must then show an
			// invoice, today in all four dates, and today's year and month.
			using (AppSession s = new AppSession("payable"))
			{
				TVInvoiceOrCreditNoteTransactionDetailPanel p = Panel(s);
				s.Type(p.PersonalAccountEditPanel, "L2001");
				Key(s, p.ReferenceEdit, "X-1");
				s.Type(p.DocumentDateDateField, "01.12.2026");
				s.Execute("NewAction");
				Assert.Equal("Save the changes?", s.Questions.Last());
				Assert.Equal("", s.Get(() => p.ReferenceEdit.Text));
				Assert.Equal("Invoice", s.Get(() => p.TransactionTypeComboBox.Text));
				foreach (Control date in new Control[] { p.VTransactionDateFinancialYearPanel1.TransactionDateField, p.DocumentDateDateField, p.ValueDateDateField, p.DueDateDateField })
					Assert.Equal(DateTime.Today.ToString("dd.MM.yyyy"), s.Get(() => date.Text));
				Assert.Equal(DateTime.Today.ToString("yyyy") + "/" + DateTime.Today.ToString("MM"), s.Get(() => p.VTransactionDateFinancialYearPanel1.FinancialYearComboBox.Text + "/" + p.VTransactionDateFinancialYearPanel1.PeriodComboBox.Text));
				Assert.StartsWith("AP", s.Get(() => p.VTaxRegisterAndDocumentTypePanel1.DocumentTypeComboBox.Text));
				Assert.Equal("", s.Get(() => p.PersonalAccountEditPanel.Text));
				Assert.False(s.IsEnabled("SaveAction"));
			}
		}

		/// <summary>
		/// The invoice books 1081.00 credit on 2000 and 1000.00 net debit on 6500. The credit note
		/// swaps debit and credit on each line and moves the number from KR26-0212 to the credit
		/// note series, KG26-0003.
		/// </summary>
		[Fact]
		public void CreditNoteSwapsTheSplitAndTakesANumberOfItsSeries()
		{
			using (AppSession s = new AppSession("payable"))
			{
				TVInvoiceOrCreditNoteTransactionDetailPanel p = Panel(s);
				s.Type(p.PersonalAccountEditPanel, "L2000");
				s.Type(p.VForeignAmountRateBaseAmountPanel1.AmountEdit, "1081");
				Focus(s, p.SequenceNumberEdit);
				Assert.Equal("KR26-0212", s.Get(() => p.SequenceNumberEdit.Text));
				Assert.Equal(new[] { "2000 0 1081.00", "6500 1000.00 0" }, Split(s, p));
				// Index 1 of the type box is the credit note, as the swapped split shows. The box
				// is focused before the change, as a user's choice would be.
				s.Run(() => { p.TransactionTypeComboBox.Focus(); p.TransactionTypeComboBox.SelectedIndex = 1; });
				Assert.Equal(new[] { "2000 1081.00 0", "6500 0 1000.00" }, Split(s, p));
				Assert.Equal("KG26-0003", s.Get(() => p.SequenceNumberEdit.Text));
			}
		}

		// ---- Customer or supplier

		[Fact]
		public void AccountComesByCodeByDialogAndByShortAddressAndClearingEmptiesIt()
		{
			using (AppSession s = new AppSession("receivable"))
			{
				// K1001 typed by code must bring its short address, name and town, the terms 10-2,
				// the balance, and the overdrawn and notes buttons.
				TVInvoiceOrCreditNoteTransactionDetailPanel p = Panel(s);
				s.Type(p.PersonalAccountEditPanel, "K1001");
				Assert.Equal("BERGER", s.Get(() => p.PersonalAccountDetailEditPanel.Text));
				Assert.Equal("Berger Sport GmbH|Bern", s.Get(() => p.VCustSuppAddressPanel1.VAddressPanel1.DataNameMemo.Text + "|" + p.VCustSuppAddressPanel1.VAddressPanel1.DataTownEdit.Text));
				Assert.StartsWith("10-2", s.Get(() => p.TermOfPaymentField1.TermOfPaymentComboBox.Text));
				Assert.Contains("5,999.55", s.Get(() => p.PersonalAccountBalanceCurrencyAmountPanel.CaptionLabel.Text));
				Assert.True(s.Get(() => p.AmountOverdrawnButton.Visible && p.NotesButton.Visible));

				// The short address typed in lower case finds K1000. That entry has a bank and no
				// overdrawn button.
				s.Type(p.PersonalAccountDetailEditPanel, "mueller");
				Assert.Equal("K1000", s.Get(() => p.PersonalAccountEditPanel.Text));
				Assert.Equal("Müller Bau AG", s.Get(() => p.VCustSuppAddressPanel1.VAddressPanel1.DataNameMemo.Text));
				Assert.NotEqual("", s.Get(() => p.BankComboBox.Text));
				Assert.False(s.Get(() => p.AmountOverdrawnButton.Visible));

				// PickInDialog only hooks the dialog's Shown event. The click on the account
				// field's button opens the dialog, which then picks K1003 and closes with OK.
				PickInDialog(s, "K1003");
				s.Run(() => AppSession.Find<Button>(p.PersonalAccountEditPanel).PerformClick());
				s.Idle();
				Assert.Equal("K1003", s.Get(() => p.PersonalAccountEditPanel.Text));
				Assert.Equal("Lumière SA", s.Get(() => p.VCustSuppAddressPanel1.VAddressPanel1.DataNameMemo.Text));

				// An empty code clears the short address, name, terms and balance, and hides the
				// notes button.
				s.Type(p.PersonalAccountEditPanel, "");
				Assert.Equal("||", s.Get(() => p.PersonalAccountDetailEditPanel.Text + "|" + p.VCustSuppAddressPanel1.VAddressPanel1.DataNameMemo.Text + "|" + p.TermOfPaymentField1.TermOfPaymentComboBox.Text));
				Assert.Equal("", s.Get(() => p.PersonalAccountBalanceCurrencyAmountPanel.CaptionLabel.Text));
				Assert.False(s.Get(() => p.NotesButton.Visible));
			}
		}

		// ---- Dates and financial year

		[Fact]
		public void DatesFollowTheDocumentDateAndTheDueDateTheTerms()
		{
			// The document date 20.11.2026 fills the other four dates, and K1000's terms put the
			// due date 30 days later, on 20.12.2026. A value date of 25.11 moves it to 25.12. A
			// transaction date in January 2027 selects year 2027, period 01.
			using (AppSession s = new AppSession("receivable"))
			{
				TVInvoiceOrCreditNoteTransactionDetailPanel p = Panel(s);
				s.Type(p.PersonalAccountEditPanel, "K1000");
				s.Type(p.DocumentDateDateField, "20.11.2026");
				foreach (Control date in new Control[] { p.TaxDateField, p.ValueDateDateField, p.DeliveryDateField, p.DateOfReceiptDateField })
					Assert.Equal("20.11.2026", s.Get(() => date.Text));
				Assert.Equal("20.12.2026", s.Get(() => p.DueDateDateField.Text));
				s.Type(p.ValueDateDateField, "25.11.2026");
				Assert.Equal("25.12.2026", s.Get(() => p.DueDateDateField.Text));
				s.Type(p.VTransactionDateFinancialYearPanel1.TransactionDateField, "10.01.2027");
				Assert.Equal("2027/01", s.Get(() => p.VTransactionDateFinancialYearPanel1.FinancialYearComboBox.Text + "/" + p.VTransactionDateFinancialYearPanel1.PeriodComboBox.Text));
			}
		}

		// ---- Document type and sequence number

		[Fact]
		public void CompleteSeriesLocksTheNumberAndAnOpenOneSuggestsTheNext()
		{
			// The invoice series is complete, so its number field is disabled. The credit note
			// (index 1) has room in its series, so once the document type box is entered the
			// number field is enabled and suggests GS26-0007.
			using (AppSession s = new AppSession("receivable"))
			{
				TVInvoiceOrCreditNoteTransactionDetailPanel p = Panel(s);
				s.Type(p.PersonalAccountEditPanel, "K1000");
				Assert.False(s.Get(() => p.SequenceNumberEdit.Enabled));
				s.Run(() => { p.TransactionTypeComboBox.Focus(); p.TransactionTypeComboBox.SelectedIndex = 1; });
				Focus(s, p.VTaxRegisterAndDocumentTypePanel1.DocumentTypeComboBox);
				Assert.True(s.Get(() => p.SequenceNumberEdit.Enabled));
				Focus(s, p.SequenceNumberEdit);
				Assert.Equal("GS26-0007", s.Get(() => p.SequenceNumberEdit.Text));
				// Back to an invoice: its complete series locks the number at once, not only when the box is left.
				s.Run(() => { p.TransactionTypeComboBox.Focus(); p.TransactionTypeComboBox.SelectedIndex = 0; });
				Assert.Equal("False|", s.Get(() => p.SequenceNumberEdit.Enabled + "|" + p.SequenceNumberEdit.Text));
			}
		}

		// ---- Reference number

		[Fact]
		public void DuplicateReferenceIsWarnedPerYearOrPerSupplier()
		{
			// re26-0102 typed in lower case is shown in upper case. As a reference already used in
			// the year, it asks one question.
			using (AppSession s = new AppSession("receivable"))
			{
				TVInvoiceOrCreditNoteTransactionDetailPanel p = Panel(s);
				s.Type(p.PersonalAccountEditPanel, "K1000");
				int asked = s.Questions.Count;
				s.Type(p.ReferenceEdit, "re26-0102");
				Assert.Equal("RE26-0102", s.Get(() => p.ReferenceNumberEdit.Text));
				Assert.Equal(asked + 1, s.Questions.Count);
			}
			// In the payable ledger, DM-77812 raises no question for L2001 while BS-5531 raises
			// one.
			using (AppSession s = new AppSession("payable"))
			{
				TVInvoiceOrCreditNoteTransactionDetailPanel p = Panel(s);
				s.Type(p.PersonalAccountEditPanel, "L2001");
				int asked = s.Questions.Count;
				s.Type(p.ReferenceEdit, "DM-77812");
				Assert.Equal(asked, s.Questions.Count);
				s.Type(p.ReferenceEdit, "BS-5531");
				Assert.Equal(asked + 1, s.Questions.Count);
			}
		}

		[Fact]
		public void DuplicateReferenceIsCheckedInTheYearOfTheEntryOnScreen()
		{
			// RE27-0001 is saved in 2027 first. The entry on screen is then dated 13.12.2026, so
			// re26-0102 must be checked against 2026 and found, not against the year of the last
			// save.
			using (AppSession s = new AppSession("receivable"))
			{
				TVInvoiceOrCreditNoteTransactionDetailPanel p = Panel(s);
				s.Type(p.PersonalAccountEditPanel, "K1000");
				s.Type(p.VTransactionDateFinancialYearPanel1.TransactionDateField, "05.01.2027");
				s.Type(p.VForeignAmountRateBaseAmountPanel1.AmountEdit, "100");
				s.Execute("SaveAction");
				Assert.Contains(Store.Table("transactions"), t => t.Get("SequenceNumber") == "RE27-0001");
				s.Type(p.VTransactionDateFinancialYearPanel1.TransactionDateField, "13.12.2026");
				s.Type(p.PersonalAccountEditPanel, "K1001");
				int asked = s.Questions.Count;
				s.Type(p.ReferenceEdit, "re26-0102");
				Assert.Equal(asked + 1, s.Questions.Count);
			}
		}

		// ---- Save

		[Fact]
		public void SaveStoresABalancedInvoiceInTheBatchAndStartsANewOne()
		{
			// Batch 0 is opened so that the save lands in B1. The amount 1081 gives account PA1
			// and a total of 1081.00. Its PAEntry 0 lines sum credit minus debit to 1081, and a
			// tax line carries 81 credit. Only one question, the new number, is asked, and an
			// empty entry follows. The list then shows RE26-0105, and batch 0 counts 7
			// transactions.
			using (AppSession s = new AppSession("receivable"))
			{
				TVInvoiceOrCreditNoteTransactionDetailPanel p = Panel(s);
				OpenBatch(s, 0);
				s.Execute("NewAction");
				s.Type(p.PersonalAccountEditPanel, "K1000");
				s.Type(p.VForeignAmountRateBaseAmountPanel1.AmountEdit, "1081");
				int asked = s.Questions.Count;
				s.Execute("SaveAction");
				Record saved = Store.Table("transactions").Single(t => t.Get("SequenceNumber") == "RE26-0105");
				Assert.Equal("B1|PA1|1081.00|0", saved.Get("BatchId") + "|" + saved.Get("AccountId") + "|" + saved.GetDecimal("Total").ToString("0.00") + "|" + saved.Get("Unfinished"));
				List<Record> lines = Store.Where("transactionentries", e => e.Get("TransactionId") == saved.Id).ToList();
				Assert.Equal(1081m, lines.Where(e => e.GetInt("PAEntry") == 0).Sum(e => e.GetDecimal("Credit") - e.GetDecimal("Debit")));
				Assert.Contains(lines, e => e.Get("Kind") == "T" && e.GetDecimal("Credit") == 81m);
				Assert.Equal(asked + 1, s.Questions.Count);
				Assert.Equal("|0.00", s.Get(() => p.PersonalAccountEditPanel.Text + "|" + p.VForeignAmountRateBaseAmountPanel1.AmountEdit.Text));

				s.Execute("BackAction");
				Assert.Contains("RE26-0105", Column(s, s.Form.VInvoiceOrCreditNoteTransactionListFrame1.Grid, "Sequence Number"));
				s.Execute("BackAction");
				Assert.Equal("7", Column(s, s.Form.BatchListPanel1.Grid, "Transactions")[0]);
			}
		}

		[Fact]
		public void SaveUnfinishedStoresItWithoutNumberAndTheListShowsIt()
		{
			// Save unfinished runs the form's action directly. The stored row in B3 is flagged 1,
			// has no sequence number and makes no open items, and the list's Finished column is
			// blank for it.
			using (AppSession s = new AppSession("payable"))
			{
				TVInvoiceOrCreditNoteTransactionDetailPanel p = Panel(s);
				OpenBatch(s, 0);
				s.Execute("NewAction");
				s.Type(p.PersonalAccountEditPanel, "L2001");
				Key(s, p.ReferenceEdit, "OFFEN-1");
				s.Type(p.VForeignAmountRateBaseAmountPanel1.AmountEdit, "1081");
				VarCom10.VStateGrid split = p.NominalAccountSplitPanel1.Grid;
				// Cell 1 of split row 0 holds the description that must come back when the entry
				// is reopened.
				s.Run(() => { split.CurrentCell = split.Rows[0].Cells[1]; split.BeginEdit(true); split.EditingControl.Text = "Bueromaterial Dez"; split.EndEdit(); });
				s.Run(() => s.Form.SaveUnfinishedAction.DoExecute());
				s.Idle();
				Record saved = Store.Table("transactions").Single(t => t.Get("ReferenceNumber") == "OFFEN-1");
				Assert.Equal("B3|1||0", saved.Get("BatchId") + "|" + saved.Get("Unfinished") + "|" + saved.Get("SequenceNumber") + "|" + Store.Where("openitems", o => o.Get("TransactionId") == saved.Id).Count());
				s.Execute("BackAction");
				DataGridView grid = s.Form.VInvoiceOrCreditNoteTransactionListFrame1.Grid;
				int row = Column(s, grid, "Reference Number").IndexOf("OFFEN-1");
				Assert.Equal("", Column(s, grid, "Finished")[row]);
				// Opened again, the first split line shows the description typed into it.
				OpenTransaction(s, row);
				Assert.Equal("Bueromaterial Dez", s.Get(() => split.GetCellValueAsString(1, 0)));
			}
		}

		[Fact]
		public void SavedInstalmentsAddUpToTheBaseTotalAndTheLastTakesTheRest()
		{
			using (AppSession s = new AppSession("receivable"))
			{
				// K1003 pays EUR in three instalments: 3 x 4324.00 EUR at 0.931 make 12076.93 CHF.
				TVInvoiceOrCreditNoteTransactionDetailPanel p = Panel(s);
				s.Type(p.PersonalAccountEditPanel, "K1003");
				s.Type(p.VForeignAmountRateBaseAmountPanel1.AmountEdit, "12972");
				s.Run(() => p.PageControl1.SelectedTab = p.InstalmentTabSheet);
				s.Type(p.NumberOfRatesNumberField, "3", p.InstalmentListFrame.Grid);
				s.Execute("SaveAction");
				Record saved = Store.Table("transactions").Last();
				Assert.Equal(12076.93m, saved.GetDecimal("BaseTotal"));
				// 4025.643 rounds to 4025.64 for the first two items. The last item takes 12076.93
				// − 8051.28 = 4025.65.
				Assert.Equal(new[] { 4025.64m, 4025.64m, 4025.65m }, Store.Where("openitems", o => o.Get("TransactionId") == saved.Id).Select(o => o.GetDecimal("BaseAmount")));
			}
		}

		[Fact]
		public void FinishingAnUnfinishedEntryShowsItsNewNumber()
		{
			using (AppSession s = new AppSession("receivable"))
			{
				// Row 5 of batch 0 is the unfinished T8. A note is typed so that there is a change
				// to save. The save gives T8 the next number, RE26-0105, and the screen must show
				// it too.
				OpenBatch(s, 0);
				OpenTransaction(s, 5);
				Key(s, Panel(s).NoteMemo, "fertig");
				s.Execute("SaveAction");
				Assert.Equal("RE26-0105", Store.Get("transactions", "T8").Get("SequenceNumber"));
				Assert.Equal("RE26-0105", s.Get(() => Panel(s).SequenceNumberEdit.Text));
			}
		}

		[Fact]
		public void OneOffCustomerSavesWithoutABankAndADuplicateNumberIsRefused()
		{
			using (AppSession s = new AppSession("receivable"))
			{
				// K1002 is a one-off account, so the short address, name and town typed here are
				// stored on the transaction. No bank is needed, so the only message is the
				// sequence number.
				TVInvoiceOrCreditNoteTransactionDetailPanel p = Panel(s);
				s.Type(p.PersonalAccountEditPanel, "K1002");
				s.Type(p.VCustSuppAddressPanel1.ShortAddressEdit, "MEIER");
				s.Type(p.VCustSuppAddressPanel1.VAddressPanel1.DataNameMemo, "Hans Meier");
				s.Type(p.VCustSuppAddressPanel1.VAddressPanel1.DataTownEdit, "Bern");
				s.Type(p.VForeignAmountRateBaseAmountPanel1.AmountEdit, "100");
				int asked = s.Questions.Count;
				s.Execute("SaveAction");
				Assert.Equal(new[] { "Sequence number RE26-0105" }, s.Questions.Skip(asked));
				Assert.Equal("PA3|MEIER|Hans Meier|Bern", string.Join("|", new[] { "AccountId", "OneOffShortAddress", "OneOffName", "OneOffTown" }.Select(c => Store.Table("transactions").Last().Get(c))));

				// A credit note of the open series with a number it already holds.
				int count = Store.Table("transactions").Count;
				s.Type(p.PersonalAccountEditPanel, "K1000");
				s.Run(() => { p.TransactionTypeComboBox.Focus(); p.TransactionTypeComboBox.SelectedIndex = 1; });
				Focus(s, p.VTaxRegisterAndDocumentTypePanel1.DocumentTypeComboBox);
				Key(s, p.SequenceNumberEdit, "GS26-0006");
				s.Type(p.VForeignAmountRateBaseAmountPanel1.AmountEdit, "100");
				s.Execute("SaveAction");
				Assert.Equal("The sequence number GS26-0006 already exists.", s.Questions.Last());
				Assert.Equal(count, Store.Table("transactions").Count);
			}
		}

		// ---- Delete, reverse, reload

		[Fact]
		public void DeleteRemovesTheTransactionOrCancelsAPostedOne()
		{
			using (AppSession s = new AppSession("receivable"))
			{
				// Row 5 is the unfinished T8, and Delete removes it from the store and from the
				// list.
				OpenBatch(s, 0);
				OpenTransaction(s, 5);
				Assert.Equal("RE-ENTWURF", s.Get(() => Panel(s).ReferenceEdit.Text));
				s.Execute("DeleteAction");
				Assert.Null(Store.Get("transactions", "T8"));
				s.Execute("BackAction");
				Assert.DoesNotContain("RE-ENTWURF", Column(s, s.Form.VInvoiceOrCreditNoteTransactionListFrame1.Grid, "Reference Number"));

				// A posted one is cancelled at the date the cancel-date dialog gives.
				OpenBatch(s, 1);
				s.Run(() => s.Form.VInvoiceOrCreditNoteTransactionListFrame1.Grid.CurrentCell = s.Form.VInvoiceOrCreditNoteTransactionListFrame1.Grid.Rows[0].Cells[1]);
				// Cancel in the dialog cancels nothing; a date outside the open years is refused.
				s.AnswerWith(DialogResult.Cancel);
				s.Execute("DeleteAction");
				Assert.False(Store.Get("transactions", "T1").GetBool("Cancelled"));
				// The list state's GetSelectCancelDate gives the dialog that Delete opens, so a
				// Shown handler can type into that dialog beforehand.
				object list = s.Get(() => s.Form.GetDocumentController().GetCurrentState());
				NomledgerDialogs.TVSelectCancelDateForm dialog = s.Get(() => (NomledgerDialogs.TVSelectCancelDateForm)list.GetType().GetMethod("GetSelectCancelDate").Invoke(list, null));
				EventHandler typeDate = null;
				// typeDate is declared before its lambda so that the lambda can remove itself.
				// Only the first showing types 15.06.2031. The next Delete keeps the dialog's own
				// date, which the store then shows as today.
				typeDate = (o, e) => { dialog.Shown -= typeDate; dialog.DateField.Text = "15.06.2031"; AppSession.Leave(dialog.DateField); };
				s.Run(() => dialog.Shown += typeDate);
				s.AnswerWith(DialogResult.OK);
				s.Execute("DeleteAction");
				Assert.Equal("The cancellation date is not in an open financial year.", s.Questions.Last());
				Assert.False(Store.Get("transactions", "T1").GetBool("Cancelled"));
				s.Execute("DeleteAction");
				Assert.StartsWith("Cancellation date", s.Questions.Last());
				Record t = Store.Get("transactions", "T1");
				Assert.Equal("1|" + DateTime.Today.ToString("yyyy-MM-dd"), t.Get("Cancelled") + "|" + t.GetDate("CancelDate")?.ToString("yyyy-MM-dd"));
				Assert.NotEqual("", t.Get("CancelFinancialYearId"));
			}
		}

		[Fact]
		public void ReverseCancelsTheTransactionAtTheDateOfTheDialog()
		{
			using (AppSession s = new AppSession("payable"))
			{
				// Row 2 of payable batch 0 is BS-5531 (T11), and the OK answer is for the date
				// dialog the reverse opens.
				OpenBatch(s, 0);
				OpenTransaction(s, 2);
				Assert.Equal("BS-5531", s.Get(() => Panel(s).ReferenceEdit.Text));
				s.AnswerWith(DialogResult.OK);
				s.Run(() => s.Form.ReverseTransactionAction.DoExecute());
				s.Idle();
				Record t = Store.Get("transactions", "T11");
				Assert.Equal("1|" + DateTime.Today.ToString("yyyy-MM-dd"), t.Get("Cancelled") + "|" + t.GetDate("CancelDate")?.ToString("yyyy-MM-dd"));
				s.Execute("BackAction");
				Assert.Equal("X", Column(s, s.Form.VInvoiceOrCreditNoteTransactionListFrame1.Grid, "Cancelled")[2]);
			}
		}

		[Fact]
		public void ReloadBringsBackTheStoredValues()
		{
			using (AppSession s = new AppSession("receivable"))
			{
				// Reload discards the typed note and amount, brings back T4's stored values and
				// disables Save again. The store never received the change.
				TVInvoiceOrCreditNoteTransactionDetailPanel p = Panel(s);
				OpenBatch(s, 0);
				OpenTransaction(s, 1);
				Key(s, p.NoteMemo, "geändert");
				s.Type(p.VForeignAmountRateBaseAmountPanel1.AmountEdit, "99");
				Assert.True(s.IsEnabled("SaveAction"));
				s.Execute("ReloadAction");
				Assert.Equal("Lieferung vor Weihnachten|4215.90", s.Get(() => p.NoteMemo.Text + "|" + p.VForeignAmountRateBaseAmountPanel1.AmountEdit.Text));
				Assert.False(s.IsEnabled("SaveAction"));
				Assert.Equal("Lieferung vor Weihnachten", Store.Get("transactions", "T4").Get("Note"));
			}
		}

		[Fact]
		public void DeletingOrCancellingAFinalInvoiceOpensItsDownPaymentsAgainUnlessItsLedgerItemIsAllocated()
		{
			// The same final invoice is saved three times and entered a fourth time. Each delete
			// or cancel of the previous one must leave the account's balance and the down payment
			// list as they were before the first save.
			using (AppSession s = new AppSession("receivable"))
			{
				TVInvoiceOrCreditNoteTransactionDetailPanel p = Panel(s);
				var allocation = s.Form.NLAccountOpenItemAllocationListPanel1;
				string[] downPayments = { "AZ26-0011", "AZ26-0014" };
				string before = EnterFinalInvoice(s, p);
				// A new final invoice of the order: the account's balance as before the save, both down payments listed.
				Action openAgain = () =>
				{
					s.Execute("NewAction");
					Assert.Equal(before, EnterFinalInvoice(s, p));
					Assert.Equal(downPayments, Column(s, FinalInvoiceList<TVOpenItemCallbackListFrame>(s, "Down Payments").Grid, "Reference Number"));
				};
				Func<bool, Record> saveAndOpen = allocate =>
				{
					Accept(s);
					s.Execute("SaveAction");
					// The last stored transaction is the one just saved, and the rest of the
					// lambda checks it against the reopened entry.
					Record saved = Store.Table("transactions").Last();
					// On the allocation list the save opens, the down payment AZ26-0014 and the invoice's item on 1190 are allocated,
					// the rate difference as adjustment.
					if (allocate)
					{
						s.Run(() => { Click(allocation.Grid, 0, 1); Click(allocation.Grid, 0, 2); allocation.AllocateButton.PerformClick(); });
						s.Idle();
						s.Run(() => AppSession.Find<VNLAccountOpenItem.TVNLAccountAllocationAdjustmentDetailPanel>(s.Form).OkButton.PerformClick());
						s.Idle();
						s.Run(() => s.Form.NLAccountOpenItemAllocationDetailPanel1.BackButton.PerformClick());
					}
					s.Execute("BackAction");
					s.Execute("BackAction");
					// The list's last row is the invoice just saved, and OpenTransaction waits
					// until that row has appeared.
					OpenTransaction(s, s.Get(() => s.Form.VInvoiceOrCreditNoteTransactionListFrame1.Grid.Rows.Count) - 1);
					Assert.Equal(saved.Get("SequenceNumber"), s.Get(() => p.SequenceNumberEdit.Text));
					return saved;
				};
				Record first = saveAndOpen(false);
				// Deleting the unallocated invoice removes the transaction and its nlopenitems
				// rows, so openAgain sees both down payments again.
				s.Execute("DeleteAction");
				Assert.Null(Store.Get("transactions", first.Id));
				Assert.Empty(Store.Where("nlopenitems", i => i.Get("TransactionId") == first.Id));
				openAgain();

				// A cancel reverses it: its down payments are open again too.
				Record second = saveAndOpen(false);
				s.AnswerWith(DialogResult.OK);
				s.Run(() => s.Form.ReverseTransactionAction.DoExecute());
				s.Idle();
				Assert.True(Store.Get("transactions", second.Id).GetBool("Cancelled"));
				s.Execute("BackAction");
				openAgain();

				// The third save is allocated, so both delete and reverse must be refused with the
				// same message, and the transaction must stay uncancelled.
				Record third = saveAndOpen(true);
				s.Execute("DeleteAction");
				Assert.Equal("The transaction has allocated payments.", s.Questions.Last());
				Assert.NotNull(Store.Get("transactions", third.Id));
				// A cancel is refused the same way.
				s.AnswerWith(DialogResult.OK);
				s.Run(() => s.Form.ReverseTransactionAction.DoExecute());
				s.Idle();
				Assert.Equal("The transaction has allocated payments.", s.Questions.Last());
				Assert.False(Store.Get("transactions", third.Id).GetBool("Cancelled"));

				// On the list, OK to the question resets the allocation and deletes it: AZ26-0014's item is open again.
				s.Execute("BackAction");
				s.Execute("DeleteAction");
				Assert.Null(Store.Get("transactions", third.Id));
				openAgain();
				Accept(s);
				s.Execute("SaveAction");
				// After the final save, the allocation list holds the same three CHF amounts as in
				// the euro test below.
				Assert.Equal(new[] { "-4347.83", "-1739.13", "1722.48" }, Column(s, allocation.Grid, "Open"));
			}
		}

		[Fact]
		public void LedgerItemsOfAEuroFinalInvoiceHoldTheBaseAmounts()
		{
			using (AppSession s = new AppSession("receivable"))
			{
				// No allocation is made here; the list the save opens is only read.
				EnterFinalInvoice(s, Panel(s));
				Accept(s);
				s.Execute("SaveAction");
				// The allocation list the save opens: the received down payments and the invoice's line for AZ26-0014 (1850.14 EUR at 0.931), in CHF.
				Assert.Equal(new[] { "-4347.83", "-1739.13", "1722.48" }, Column(s, s.Form.NLAccountOpenItemAllocationListPanel1.Grid, "Open"));
			}
		}

		// ---- CheckValues: what a save refuses

		[Fact]
		public void SaveIsRefusedWithoutAccountAndOutsideTheFinancialYears()
		{
			using (AppSession s = new AppSession("receivable"))
			{
				// The first save fails for a missing account, and the second for 15.06.2025, which
				// lies outside the financial years. Each asks one question and stores nothing.
				TVInvoiceOrCreditNoteTransactionDetailPanel p = Panel(s);
				int count = Store.Table("transactions").Count;
				s.Type(p.PersonalAccountEditPanel, "K1000");
				s.Type(p.VForeignAmountRateBaseAmountPanel1.AmountEdit, "1081");
				s.Type(p.PersonalAccountEditPanel, "");
				int asked = s.Questions.Count;
				s.Execute("SaveAction");
				Assert.Equal(asked + 1, s.Questions.Count);
				Assert.Equal(count, Store.Table("transactions").Count);

				s.Type(p.PersonalAccountEditPanel, "K1000");
				s.Type(p.VTransactionDateFinancialYearPanel1.TransactionDateField, "15.06.2025");
				s.Execute("SaveAction");
				Assert.Equal(asked + 2, s.Questions.Count);
				Assert.Equal(count, Store.Table("transactions").Count);
			}
		}

		// ---- helpers

		/// <summary>A final invoice of Lumière SA (K1003) on order A-2026-17 whose down payments are reloaded; returns the account's balance shown.</summary>
		private static string EnterFinalInvoice(AppSession s, TVInvoiceOrCreditNoteTransactionDetailPanel p)
		{
			s.Type(p.PersonalAccountEditPanel, "K1003");
			s.Type(p.VForeignAmountRateBaseAmountPanel1.AmountEdit, "12000");
			// Index 2 of the type box is the final invoice. The box is left so that the type
			// change is handled before the order number is typed.
			s.Run(() => { p.TransactionTypeComboBox.Focus(); p.TransactionTypeComboBox.SelectedIndex = 2; AppSession.Leave(p.TransactionTypeComboBox); });
			s.Type(p.ProcessIdEdit, "A-2026-17");
			s.Idle();
			// The down payments are reloaded after the order number is set, so the list shows
			// those of A-2026-17.
			s.Run(() => FinalInvoiceList<TVOpenItemCallbackListFrame>(s, "Down Payments").ReloadBitBtn.PerformClick());
			s.Idle();
			return s.Get(() => p.PersonalAccountBalanceCurrencyAmountPanel.CaptionLabel.Text);
		}

		/// <summary>Ticks the down payment AZ26-0014 and the request AF26-0035 and accepts them into the split.</summary>
		private static void Accept(AppSession s)
		{
			// Column 13 of row 1 ticks the down payment. In the request list, column 12 of row 1
			// is ticked only after its reload has filled it.
			s.Run(() => Click(FinalInvoiceList<TVOpenItemCallbackListFrame>(s, "Down Payments").Grid, 13, 1));
			TVDownPaymentRequestDataCallbackListFrame requests = FinalInvoiceList<TVDownPaymentRequestDataCallbackListFrame>(s, "Down Payment Request Data");
			s.Run(() => requests.ReloadBitBtn.PerformClick());
			s.Idle();
			s.Run(() => Click(requests.Grid, 12, 1));
			s.Run(() => FinalInvoiceList<TVOpenItemCallbackListFrame>(s, "Down Payments").AcceptButton.PerformClick());
			s.Idle();
		}

		/// <summary>Clicks the split's tab and returns the list on it.</summary>
		private static T FinalInvoiceList<T>(AppSession s, string tab) where T : Control
		{
			return s.Get(() =>
			{
				// The tab is selected by its caption, which makes its page current. First throws
				// if no tab has that caption, and Find then looks for T on that page.
				VarCom10.TVPageControl pages = Panel(s).NominalAccountSplitPanel1.PageControl1;
				pages.SelectedTab = pages.TabPages.Cast<TabPage>().First(t => t.Text == tab);
				return AppSession.Find<T>(pages.SelectedTab);
			});
		}

		/// <summary>A left click on a grid cell, as a user ticks a row.</summary>
		private static void Click(DataGridView grid, int col, int row)
		{
			// OnCellMouseClick raises CellMouseClick, which setting a cell from code does not do.
			// The point 2,2 lies inside the cell.
			typeof(DataGridView).GetMethod("OnCellMouseClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
				.Invoke(grid, new object[] { new DataGridViewCellMouseEventArgs(col, row, 2, 2, new MouseEventArgs(MouseButtons.Left, 1, 2, 2, 0)) });
		}

		private static TVInvoiceOrCreditNoteTransactionDetailPanel Panel(AppSession s)
		{
			return s.Form.InvoiceOrCreditNoteTransactionDetailFrame_0;
		}

		/// <summary>Types into a field as a user does: focus it (leaving the field before) and replace its text; the next field entered leaves it.</summary>
		private static void Key(AppSession s, Control field, string text)
		{
			s.Run(() =>
			{
				// A composite field is searched for its inner text box.
				TextBoxBase box = field as TextBoxBase ?? AppSession.Find<TextBoxBase>(field);
				box.Focus();
				// SelectAll followed by setting SelectedText replaces the whole text, as typing
				// over a selection does.
				box.SelectAll();
				box.SelectedText = text;
			});
			// Focusing ProcessIdEdit leaves the field, so its leave and validation handlers run.
			// For ProcessIdEdit itself nothing would be left, so Key does not complete such an
			// entry there.
			Focus(s, Panel(s).ProcessIdEdit);
		}

		private static void Focus(AppSession s, Control field)
		{
			s.Run(() => field.Focus());
			s.Idle(100);
		}

		/// <summary>The split lines as "account debit credit".</summary>
		private static string[] Split(AppSession s, TVInvoiceOrCreditNoteTransactionDetailPanel p)
		{
			DataGridView g = p.NominalAccountSplitPanel1.Grid;
			// Columns 0, 2 and 3 are joined in the invariant culture. Rows with only empty cells
			// are dropped, and " 0.00" shortens to " 0", so a row of 2000, 0.00 and 1081.00 reads
			// "2000 0 1081.00".
			return s.Get(() => Enumerable.Range(0, g.Rows.Count).Select(r => string.Join(" ", Enumerable.Range(0, 4).Where(c => c != 1).Select(c => Convert.ToString(g.Rows[r].Cells[c].Value, System.Globalization.CultureInfo.InvariantCulture))))
				.Where(line => line.Trim().Length > 0).Select(line => line.Replace(" 0.00", " 0")).ToArray());
		}

		private static List<string> Column(AppSession s, DataGridView grid, string header)
		{
			// The column is found by header text, and FormattedValue gives each cell's text as
			// shown. First throws if no header matches.
			return s.Get(() => grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[grid.Columns.Cast<DataGridViewColumn>().First(c => c.HeaderText == header).Index].FormattedValue)).ToList());
		}

		/// <summary>Back to the batch list, click a batch and show its transactions.</summary>
		private static void OpenBatch(AppSession s, int row)
		{
			s.Execute("BackAction");
			s.Execute("BackAction");
			DataGridView grid = s.Form.BatchListPanel1.Grid;
			s.Run(() => grid.CurrentCell = grid.Rows[row].Cells[1]);
			s.Execute("DetailAction");
			s.Idle(500);
		}

		private static void OpenTransaction(AppSession s, int row)
		{
			DataGridView grid = s.Form.VInvoiceOrCreditNoteTransactionListFrame1.Grid;
			// At most 20 rounds of Idle(200) are spent waiting for the list to have a row at index
			// row. If it still has none after that, Rows[row] throws.
			for (int wait = 0; wait < 20 && s.Get(() => grid.Rows.Count) <= row; wait++)
				s.Idle(200);
			s.Run(() => grid.CurrentCell = grid.Rows[row].Cells[1]);
			s.Execute("DetailAction");
		}

		/// <summary>When the account selection dialog shows, the user picks the account with the code and presses OK.</summary>
		private static void PickInDialog(AppSession s, string code)
		{
			s.Run(() =>
			{
				object state = s.Form.GetDocumentController().GetCurrentState();
				// The state's non-public GetSelectPersonalAccountForm is reached by reflection, so
				// the dialog is available before it opens.
				Form dialog = (Form)state.GetType().GetMethod("GetSelectPersonalAccountForm", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(state, null);
				// The handler must be added before the dialog is shown, so PickInDialog has to run
				// before the click that opens it. First throws if no row holds the code in column
				// 0.
				dialog.Shown += (o, e) =>
				{
					AppSession.Find<TextBox>(dialog).Text = code;
					DataGridView grid = AppSession.Find<DataGridView>(dialog);
					DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().First(r => Convert.ToString(r.Cells[0].Value) == code);
					grid.CurrentCell = row.Cells[0];
					dialog.AcceptButton.PerformClick();
				};
			});
		}
	}
}
