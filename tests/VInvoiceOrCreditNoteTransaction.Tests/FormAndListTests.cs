/*
 * Drives the invoice and credit-note transaction form as a user would through an AppSession: it
 * executes named actions, clicks grid rows, types into fields and answers questions, then checks
 * what the form shows and what the stub store holds. The small helpers read controls only through
 * app.Get and change them only through app.Run, and app.Idle follows steps that leave the form
 * work to finish. The tests treat page 0 as the transaction list, 1 as the detail of one entry and
 * 2 as the batch list. A session starts on page 1 with a new entry, and two Back actions lead from
 * it to the batch list.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using VarCom10;
using Xunit;

namespace VInvoiceOrCreditNoteTransaction.Tests
{
	/// <summary>
	/// The whole form, the batch list and the transaction list,
	/// tried as a user does through the start's main window.
	/// </summary>
	public class FormAndListTests
	{
		private static int Page(AppSession app) { return app.Get(() => app.Form.VPageControlWithoutTabs1.ActivePageIndex); }
		private static VStateGrid List(AppSession app) { return app.Get(() => app.Form.VInvoiceOrCreditNoteTransactionListFrame1.Grid); }
		private static VStateGrid Batches(AppSession app) { return app.Get(() => app.Form.BatchListPanel1.Grid); }
		private static TVInvoiceOrCreditNoteTransactionDetailPanel Detail(AppSession app) { return app.Get(() => app.Form.InvoiceOrCreditNoteTransactionDetailFrame_0); }
		private static string Cell(AppSession app, VStateGrid grid, int col, int row) { return app.Get(() => grid.GetCellValueAsString(col, row)); }
		private static int Rows(AppSession app, VStateGrid grid) { return app.Get(() => grid.GetRowCount()); }
		private static int Selected(AppSession app, VStateGrid grid) { return app.Get(() => grid.GetSelectedRow()); }
		/// <summary>
		/// Reads a column of a stored transaction straight from the stub store by id, so assertions
		/// compare the form with the data instead of repeating the expected text.
		/// </summary>
		private static string Transaction(string id, string column) { return Stubs.Store.Get("transactions", id).Get(column); }

		/// <summary>From the new entry at the start: Back to the batch list, picks a row there (a click), Detail.</summary>
		private static void OpenBatch(AppSession app, int batchRow)
		{
			// Two Back steps lead from the new entry to the transaction list (page 0) and then to
			// the batch list (page 2). After Detail opens the chosen batch, the longer idle lets
			// its list fill before the caller reads it.
			app.Execute("BackAction");
			app.Execute("BackAction");
			Click(app, Batches(app), batchRow);
			app.Execute("DetailAction");
			app.Idle(500);
		}

		/// <summary>A click on a row of a grid (the cursor moves there and the list follows).</summary>
		private static void Click(AppSession app, VStateGrid grid, int row)
		{
			// Setting CurrentCell on column 0 moves the selection as a click would, and the idle
			// lets the list follow it. A row past the end makes the Rows indexer throw.
			app.Run(() => grid.CurrentCell = grid.Rows[row].Cells[0]);
			app.Idle();
		}

		/// <summary>Types into a field the user went into first (only input in the focused field counts as an edit).</summary>
		private static void TypeIn(AppSession app, Control field, string text)
		{
			// Focus comes first because Save becomes enabled only for input in the focused field,
			// as the company test checks right after typing.
			app.Run(() => field.Focus());
			app.Type(field, text);
		}

		/// <summary>The file the status bar says was printed, read.</summary>
		private static string Printed(AppSession app)
		{
			// The label text is expected to end in " to " and a path; everything after the first "
			// to " is taken as the path, so "Printed to out.txt" gives "out.txt". With no label,
			// said is empty, and Substring(3) on it throws.
			string said = app.Get(() => app.Form.BoStatusBar.Items["PrintInfoLabel"]?.Text ?? "");
			string file = said.Substring(said.IndexOf(" to ") + 4);
			return File.ReadAllText(file);
		}

		// ---- The whole form
		[Theory]
		[InlineData("receivable", "", "Invoice receivable", 1)]
		[InlineData("payable", "import", "Invoice payable", 0)]
		public void OpeningShowsTheLedgerANewEntryAndAsksForOpenBatchesUnlessImporting(string ledger, string parameter, string caption, int questions)
		{
			// A receivable start with no parameter asks one question (the open-batch one), while
			// the "import" parameter asks none. The empty sequence number on page 1 shows a new
			// entry, and Save stays disabled until something is typed.
			using (AppSession app = new AppSession(ledger, parameter))
			{
				Assert.Equal(caption, app.Get(() => app.Form.Text));
				Assert.Equal(1, Page(app));
				Assert.Equal("", app.Get(() => Detail(app).SequenceNumberEdit.Text));
				Assert.True(app.IsEnabled("BackAction"));
				Assert.False(app.IsEnabled("SaveAction"));
				Assert.Equal(questions, app.Questions.Count);
			}
		}

		[Fact]
		public void ChoosingAnotherCompanyAsksAboutUnsavedInputAndShowsThatCompany()
		{
			using (AppSession app = new AppSession("receivable"))
			{
				OpenBatch(app, 0);
				app.Execute("DetailAction");
				TypeIn(app, Detail(app).ReferenceEdit, "X-1");
				Assert.True(app.IsEnabled("SaveAction"));
				app.AnswerWith(DialogResult.Cancel);
				app.Run(() => app.Form.FirmaComboBox.SelectedIndex = 1);
				app.Idle();
				// Questions holds every question asked so far: the open-batch question from the
				// start, then the save question raised by the company change. Cancel keeps company
				// 0 and the typed reference.
				Assert.Equal(new[] { "There are open batches. Do you want to open the batch list?", "Save the changes?" }, app.Questions);   // Cancel: stay
				Assert.Equal(0, app.Get(() => app.Form.FirmaComboBox.SelectedIndex));
				Assert.Equal("X-1", app.Get(() => Detail(app).ReferenceEdit.Text));
				int asked = app.Questions.Count;
				// No discards the input and raises two more questions. The reference field is
				// emptied, and T3 in the store still holds RE26-0101, so nothing was saved.
				app.AnswerWith(DialogResult.No);
				app.Run(() => app.Form.FirmaComboBox.SelectedIndex = 1);
				app.Idle();
				Assert.Equal(asked + 2, app.Questions.Count);   // save the input?, open batches of C2
				Assert.Equal("", app.Get(() => Detail(app).ReferenceEdit.Text));
				// The amounts and the split of the new entry are in the base currency of that company.
				var amounts = Detail(app).VForeignAmountRateBaseAmountPanel1;
				// The currency, the base currency, a rate of 1.000000 and the split's debit header
				// all name the base currency of the newly chosen company.
				Assert.Equal(new[] { "PLN", "PLN", "1.000000", "Debit PLN" }, app.Get(() => new[] { amounts.CurrencyComboBox.Text, amounts.BaseCurrencyText.Text, amounts.RateEdit.Text, Detail(app).NominalAccountSplitPanel1.Grid.Columns[2].HeaderText }));
				Assert.Equal("RE26-0101", Transaction("T3", "ReferenceNumber"));
				app.Execute("BackAction");
				app.Execute("BackAction");
				// After the switch, the first row of the batch list belongs to B4, a batch of the
				// new company.
				Assert.Equal(Stubs.Store.Get("batches", "B4").Get("Description"), Cell(app, Batches(app), 1, 0));
			}
		}

		[Fact]
		public void YesToTheOpenBatchQuestionShowsTheOpenBatchOfTheCompany()
		{
			using (AppSession app = new AppSession("payable"))
			{
				// Yes to the open-batch question of company 2 jumps to the batch list with B7's
				// row selected.
				app.AnswerWith(DialogResult.Yes);
				app.Run(() => app.Form.FirmaComboBox.SelectedIndex = 2);
				app.Idle();
				Assert.Equal(2, Page(app));
				Assert.Equal(Stubs.Store.Get("batches", "B7").Get("Description"), Cell(app, Batches(app), 1, Selected(app, Batches(app))));
			}
		}

		[Fact]
		public void ClosingAsksAboutPendingInputAndClosesTheBatch()
		{
			using (AppSession app = new AppSession("receivable"))
			{
				OpenBatch(app, 0);
				app.Execute("DetailAction");
				TypeIn(app, Detail(app).ReferenceEdit, "X-1");
				int asked = app.Questions.Count;
				app.Run(() => app.Form.Close());
				app.Idle();
				// Closing with pending input asks exactly one question. The form is disposed, T3
				// still holds its stored reference, and B1 is marked Closed.
				Assert.Equal(asked + 1, app.Questions.Count);
				Assert.True(app.Get(() => app.Form.IsDisposed));
				Assert.Equal("RE26-0101", Transaction("T3", "ReferenceNumber"));
				Assert.True(Stubs.Store.Get("batches", "B1").GetBool("Closed"));
			}
		}

		[Fact]
		public void ClosingWithoutClosingTheBatchLeavesItOpen()
		{
			using (AppSession app = new AppSession("payable"))
			{
				OpenBatch(app, 0);
				// The menu item closes the form as well, but B3 stays open in the store.
				app.Run(() => app.Form.CloseWithoutClosingBatchMenuItem.PerformClick());
				app.Idle();
				Assert.True(app.Get(() => app.Form.IsDisposed));
				Assert.False(Stubs.Store.Get("batches", "B3").GetBool("Closed"));
			}
		}

		[Fact]
		public void StopEndsTheFetchOfALongList()
		{
			using (AppSession app = new AppSession("receivable"))
			{
				// The batch of company 2 is long enough for the fetch to be cut short. A count of
				// 1 to 299 rows shows the list was stopped part-way, and the same count after a
				// further idle shows no rows arrived afterwards.
				app.Run(() => app.Form.FirmaComboBox.SelectedIndex = 2);
				OpenBatchAndStop(app);
				int rows = Rows(app, List(app));
				Assert.InRange(rows, 1, 299);
				app.Idle(500);
				Assert.Equal(rows, Rows(app, List(app)));
				Assert.False(app.Get(() => app.Form.StopAction.Enabled));
				Assert.True(app.IsEnabled("DetailAction"));
			}
		}

		private static void OpenBatchAndStop(AppSession app)
		{
			app.Execute("BackAction");
			app.Execute("BackAction");
			app.Execute("FirstAction");
			// Detail and the click on ToolButton2 run inside one Run, so the click lands while
			// StopAction is still enabled, before the session is idle again.
			app.Run(() =>
			{
				VarCom10.NetHelpers.FindActionByName(app.Main, "DetailAction").DoExecute();
				Assert.True(app.Form.StopAction.Enabled);
				app.Form.ToolButton2.PerformClick();
			});
		}

		[Fact]
		public void NavigationMovesBetweenPagesAndTransactionsAndStopsAtTheEnds()
		{
			using (AppSession app = new AppSession("receivable"))
			{
				app.Execute("BackAction");
				app.Execute("BackAction");
				// Back is disabled on the batch list, and Previous is disabled once First selects
				// the first batch.
				Assert.Equal(2, Page(app));
				Assert.False(app.IsEnabled("BackAction"));
				app.Execute("FirstAction");
				Assert.False(app.IsEnabled("PreviousAction"));
				app.Execute("DetailAction");
				app.Idle(500);
				Assert.Equal(0, Page(app));
				// The first receivable batch holds six entries. After Last, only First and
				// Previous stay enabled.
				Assert.Equal(6, Rows(app, List(app)));
				app.Execute("NextAction");
				Assert.Equal(1, Selected(app, List(app)));
				app.Execute("LastAction");
				Assert.False(app.IsEnabled("NextAction") || app.IsEnabled("LastAction"));
				Assert.True(app.IsEnabled("FirstAction") && app.IsEnabled("PreviousAction"));
				app.Execute("DetailAction");
				Assert.Equal(1, Page(app));
				// The detail of the last row (index 5) is RE-ENTWURF. Previous shows row 4, and
				// Back leaves the list selecting row 4, so the list follows the detail.
				Assert.Equal("RE-ENTWURF", app.Get(() => Detail(app).ReferenceEdit.Text));
				app.Execute("PreviousAction");
				Assert.Equal("GS26-0006", app.Get(() => Detail(app).ReferenceEdit.Text));
				app.Execute("BackAction");
				Assert.Equal(0, Page(app));
				Assert.Equal(4, Selected(app, List(app)));
			}
		}

		[Fact]
		public void PreviousFromANewEntryShowsTheEntryItWasCreatedOn()
		{
			using (AppSession app = new AppSession("receivable"))
			{
				OpenBatch(app, 0);
				app.Execute("DetailAction");
				// New is made while row 0 is shown. Previous returns to row 0, where Previous is
				// then disabled because it is the first entry.
				app.Execute("NewAction");
				Assert.Equal("", app.Get(() => Detail(app).ReferenceEdit.Text));
				Assert.True(app.IsEnabled("PreviousAction"));
				app.Execute("PreviousAction");
				Assert.Equal("RE26-0101", app.Get(() => Detail(app).ReferenceEdit.Text));
				Assert.False(app.IsEnabled("PreviousAction"));
			}
		}

		[Fact]
		public void EachEntryShowsTheDiscountOfItsOwnTermAndANewOneNone()
		{
			using (AppSession app = new AppSession("receivable"))
			{
				TVInvoiceOrCreditNoteTransactionDetailPanel p = Detail(app);
				// Joins the combo text and the panel caption with "|" so one string checks both.
				// An empty part after "|" means no term percent is shown.
				Func<string> discount = () => app.Get(() => p.DiscountTypeComboBox.Text + "|" + p.TermsOfPaymentPercentPanel.Caption);
				OpenBatch(app, 0);
				Click(app, List(app), 1);
				app.Execute("DetailAction");
				Assert.Equal("Discount on the total amount|2.00 %", discount());
				app.Execute("PreviousAction");
				Assert.Equal("No discount|", discount());
				app.Execute("NextAction");
				// The new entry is made from row 1, which has a 2.00 % discount, yet it still
				// shows none.
				app.Execute("NewAction");
				Assert.Equal("No discount|", discount());
			}
		}

		[Fact]
		public void TheInputLoopChoiceIsSavedReadBackAndPlusJumpsToItsField()
		{
			using (AppSession app = new AppSession("receivable"))
			{
				app.Run(() => app.Form.CustomerSupplier1.PerformClick());
				TVInvoiceOrCreditNoteTransactionForm form = app.Form;
				Burkovsky.Controls.TTntAction[] loops = app.Get(() => new[] { form.InvoiceLoopDocumentTypeAction, form.InvoiceLoopPAAction, form.InvoiceLoopTransactionDateAction,
					form.InvoiceLoopDocumentDateAction, form.InvoiceLoopReferenceNumberAction, form.InvoiceLoopTransactionTypeAction });
				// Of the six input-loop actions, only the personal-account one is checked.
				Assert.Equal(new[] { false, true, false, false, false, false }, app.Get(() => loops.Select(a => a.Checked).ToArray()));
				app.Run(() => Detail(app).TransactionTypeComboBox.Focus());
				// + is pressed in the transaction-type field. Focus then lands in the
				// personal-account panel, the field of the checked loop.
				app.Press(Keys.Add, '+');
				Assert.True(app.Get(() => Detail(app).PersonalAccountEditPanel.ContainsFocus));
				// Closing and reopening through Main.OpenDocument reads the loop choice back, so
				// the checked state must survive a new form.
				app.Run(() => app.Form.Close());
				app.Run(() => app.Main.OpenDocument());
				app.Idle();
				Assert.True(app.Get(() => app.Form.InvoiceLoopPAAction.Checked && !app.Form.InvoiceLoopDocumentTypeAction.Checked));
			}
		}

		[Fact]
		public void F12PrintsTheBarcodeOfTheSequenceNumber()
		{
			using (AppSession app = new AppSession("receivable"))
			{
				app.AnswerWith(DialogResult.Yes);
				app.Run(() => app.Form.FirmaComboBox.SelectedIndex = 1);
				app.Idle(500);
				// Yes has opened the batch list of company 1. The first Detail opens the batch and
				// the second opens its first entry, whose sequence number F12 prints.
				app.Execute("DetailAction");
				app.Execute("DetailAction");
				app.Press(Keys.F12);
				Assert.Contains("Sequence number: FS/26/00055", Printed(app));
			}
		}

		// ---- The batch list

		[Fact]
		public void TheBatchListShowsTheLedgersBatchesAndANewOneAndOpensTheChosenOne()
		{
			using (AppSession app = new AppSession("payable"))
			{
				app.Execute("BackAction");
				app.Execute("BackAction");
				Assert.Equal("Batches of invoices payable", app.Get(() => app.Form.BatchListPanel1.BatchListLabel.Text));
				// The payable list holds the stored batch B3 and a new batch. The new batch has no
				// number in column 0 and carries today's date in column 2 as dd.MM.yyyy.
				Assert.Equal(2, Rows(app, Batches(app)));
				Assert.Equal(Stubs.Store.Get("batches", "B3").Get("Description"), Cell(app, Batches(app), 1, 0));
				Assert.Equal("", Cell(app, Batches(app), 0, 1));
				Assert.Equal(DateTime.Today.ToString("dd.MM.yyyy"), Cell(app, Batches(app), 2, 1));
				Click(app, Batches(app), 0);
				app.Execute("DetailAction");
				// Column 4 of the transaction list gives the references of B3's first three
				// entries in order.
				Assert.Equal(new[] { "KR26-0210", "KR26-0211", "KG26-0002" }, Enumerable.Range(0, 3).Select(r => Cell(app, List(app), 4, r)));
			}
		}

		[Fact]
		public void PrintingTheBatchWritesItsTransactions()
		{
			using (AppSession app = new AppSession("receivable"))
			{
				app.Execute("BackAction");
				app.Execute("BackAction");
				// First selects batch row 0 for the print. The print must hold T3 to T8 and must
				// not hold RE26-0099.
				app.Execute("FirstAction");
				app.Run(() => app.Form.PrintBatchAction1.PerformClick());
				string printed = Printed(app);
				foreach (string id in new[] { "T3", "T4", "T5", "T6", "T7", "T8" })
					Assert.Contains(Transaction(id, "ReferenceNumber"), printed);
				Assert.DoesNotContain("RE26-0099", printed);
				// The total in base currency, the credit note subtracted, as the list of the batch shows it.
				Assert.Contains("Total: 20850.87", printed);
				Assert.Equal("20850.87", Cell(app, Batches(app), 4, 0));
			}
		}

		[Fact]
		public void DescriptionsTypedInTheBatchListAreStoredWithTheirBatches()
		{
			using (AppSession app = new AppSession("payable"))
			{
				app.Execute("BackAction");
				app.Execute("BackAction");
				// The grid is taken once and read again after Reload, so the test expects the same
				// grid object to show the reloaded batches.
				VStateGrid grid = Batches(app);
				// Typed into the description of the stored batch, then of the new one, each left for the next column.
				foreach (var (row, text) in new[] { (0, "Kreditoren Januar"), (1, "Kreditoren Februar") })
					app.Run(() => { grid.CurrentCell = grid.Rows[row].Cells[1]; grid.BeginEdit(true); grid.EditingControl.Text = text; grid.CurrentCell = grid.Rows[row].Cells[2]; });
				app.Execute("DetailAction");
				app.Execute("NewAction");
				// An entry for L2000 over 1081 is saved, so the new batch gets stored together
				// with its typed description.
				app.Type(Detail(app).PersonalAccountEditPanel, "L2000");
				app.Type(Detail(app).VForeignAmountRateBaseAmountPanel1.AmountEdit, "1081");
				app.Execute("SaveAction");
				app.Execute("BackAction");
				app.Execute("BackAction");
				app.Execute("ReloadAction");
				Assert.Equal(new[] { "Kreditoren Januar", "Kreditoren Februar" }, new[] { Cell(app, grid, 1, 0), Cell(app, grid, 1, 1) });
			}
		}

		[Fact]
		public void AfterTheLastBatchIsDeletedTheNewBatchOpens()
		{
			using (AppSession app = new AppSession("payable"))
			{
				app.AnswerWith(DialogResult.Yes);
				app.Run(() => app.Form.FirmaComboBox.SelectedIndex = 1);
				app.Idle();
				// Company 1's batch B5 is open. Two Deletes remove its entries, then Back and
				// Delete remove the batch itself.
				app.Execute("DetailAction");
				app.Execute("DeleteAction");
				app.Execute("DeleteAction");
				app.Execute("BackAction");
				app.Execute("DeleteAction");
				Assert.Null(Stubs.Store.Get("batches", "B5"));
				// The row selected afterwards has an empty number, which is the new batch, and
				// Detail stays enabled for it.
				Assert.Equal("", Cell(app, Batches(app), 0, Selected(app, Batches(app))));
				Assert.True(app.IsEnabled("DetailAction"));
				app.Execute("DetailAction");
				Assert.Equal(0, Page(app));
				// Back shows the opened batch alone, selected.
				app.Execute("BackAction");
				// Back from the opened new batch lists it alone, as row 0.
				Assert.Equal(new[] { 1, 0 }, new[] { Rows(app, Batches(app)), Selected(app, Batches(app)) });
			}
		}

		[Fact]
		public void ABatchHoldingOnlyCancelledEntriesIsNotDeleted()
		{
			using (AppSession app = new AppSession("payable"))
			{
				OpenBatch(app, 0);
				TVInvoiceOrCreditNoteTransactionListFrame frame = app.Get(() => app.Form.VInvoiceOrCreditNoteTransactionListFrame1);
				// OK answers each cancel confirmation, and all three entries of B3 end up marked
				// Cancelled in the store.
				app.AnswerWith(DialogResult.OK);
				for (int row = 0; row < 3; row++)
				{
					Click(app, List(app), row);
					app.Run(() => frame.Cancel1.PerformClick());
					app.Idle();
				}
				Assert.All(new[] { "T9", "T10", "T11" }, id => Assert.True(Stubs.Store.Get("transactions", id).GetBool("Cancelled")));
				app.Execute("BackAction");
				app.Execute("DeleteAction");
				// Delete on a batch of only cancelled entries leaves B3 stored, with its number 3
				// still in column 0.
				Assert.NotNull(Stubs.Store.Get("batches", "B3"));
				Assert.Equal("3", Cell(app, Batches(app), 0, 0));
			}
		}

		// ---- The transaction list

		[Fact]
		public void TheListFillsEveryColumnFromTheData()
		{
			using (AppSession app = new AppSession("receivable"))
			{
				OpenBatch(app, 0);
				VStateGrid grid = List(app);
				// Row 2 is T5, and all 19 columns are read once for the checks below.
				string[] t5 = Enumerable.Range(0, 19).Select(c => Cell(app, grid, c, 2)).ToArray();
				Assert.Equal(new[] { "K1003", "Lumière SA", "Invoice", "RE26-0103", "RE26-0103" }, t5.Take(5));
				// The dates are parsed from the stored values with the current culture and
				// formatted as dd.MM.yyyy to match the grid.
				Assert.Equal(new[] { "DocumentDate", "TransactionDate", "DueDate" }.Select(c => DateTime.Parse(Transaction("T5", c)).ToString("dd.MM.yyyy")), t5.Skip(5).Take(3));
				// 12193.68 is 12972.00 × 0.94, the same factor that T10's rate shows as 0.940000.
				Assert.Equal(new[] { "2026", "12972.00", "EUR", "12193.68" }, t5.Skip(8).Take(4));
				Assert.Equal("Credit note", Cell(app, grid, 2, 4));
				Assert.Equal("Invoice", Cell(app, grid, 2, 5));
				Assert.Equal("Lieferung vor Weihnachten", Cell(app, grid, 12, 1));
				Assert.Equal("3200", Cell(app, grid, 18, 1));
				// Column 13 is a check column, read as a bool: true for row 0 and false for row 5.
				Assert.False(app.Get(() => grid.GetCellValueAsBool(13, 5)));
				Assert.True(app.Get(() => grid.GetCellValueAsBool(13, 0)));
				Assert.Equal("2", Cell(app, grid, 17, 4));
			}
		}

		[Fact]
		public void TheListsContextMenuOpensCreatesDeletesAndCancels()
		{
			using (AppSession app = new AppSession("receivable"))
			{
				OpenBatch(app, 0);
				TVInvoiceOrCreditNoteTransactionListFrame frame = app.Get(() => app.Form.VInvoiceOrCreditNoteTransactionListFrame1);
				// Detail1 on the context menu opens the selected row 0. New1 opens an empty entry
				// on page 1.
				app.Run(() => frame.Detail1.PerformClick());
				Assert.Equal("RE26-0101", app.Get(() => Detail(app).ReferenceEdit.Text));
				app.Execute("BackAction");
				app.Run(() => frame.New1.PerformClick());
				Assert.Equal(1, Page(app));
				Assert.Equal("", app.Get(() => Detail(app).ReferenceEdit.Text));
				app.Execute("BackAction");
				// Row 5 is T8. After Yes, Delete1 removes it from the store and the list drops to
				// five rows.
				Click(app, List(app), 5);
				app.AnswerWith(DialogResult.Yes);
				app.Run(() => frame.Delete1.PerformClick());
				app.Idle();
				Assert.Null(Stubs.Store.Get("transactions", "T8"));
				Assert.Equal(5, Rows(app, List(app)));
				// Row 1 is T4. After OK, Cancel1 marks it Cancelled but keeps it stored.
				Click(app, List(app), 1);
				app.AnswerWith(DialogResult.OK);
				app.Run(() => frame.Cancel1.PerformClick());
				app.Idle();
				Assert.True(Stubs.Store.Get("transactions", "T4").GetBool("Cancelled"));
			}
		}

		[Fact]
		public void StartingWithATransactionOpensItInsideItsBatch()
		{
			// Starting with a transaction id opens that entry on page 1 inside its batch, whose
			// count edit shows 3.
			using (AppSession app = new AppSession("payable", "T10"))
			{
				app.Idle();
				Assert.Equal(1, Page(app));
				Assert.Equal("DM-77812", app.Get(() => Detail(app).ReferenceEdit.Text));
				Assert.Equal("3", app.Get(() => Detail(app).VTransactionSumPanel1.BatchCountEdit.Text));
				// The foreign-currency entry shows its stored rate and base amounts, in the header and on the split.
				var amounts = Detail(app).VForeignAmountRateBaseAmountPanel1;
				// The tax grid below gives 8400.00 + 680.40 = 9080.40 as the gross amount. 9080.40
				// × 0.94 = 8535.576, which shows as 8535.58.
				Assert.Equal(new[] { "0.940000", "8535.58" }, app.Get(() => new[] { amounts.RateEdit.Text, amounts.BaseAmountEdit.Text }));
				// 7896.00 is the net amount 8400.00 × 0.94.
				Assert.Equal("7896.00", Cell(app, Detail(app).NominalAccountSplitPanel1.Grid, 6, 1));
				// Its stored tax line shows its rate and base.
				VStateGrid tax = Detail(app).NominalAccountSplitPanel1.TaxGrid;
				// 680.40 is 8.10 % of 8400.00.
				Assert.Equal(new[] { "8.10", "8400.00", "680.40" }, new[] { Cell(app, tax, 1, 0), Cell(app, tax, 2, 0), Cell(app, tax, 3, 0) });
				app.Execute("BackAction");
				// Each Back keeps the opened entry selected: first its row in the list, then its
				// batch, number 3, in the batch list.
				Assert.Equal("DM-77812", Cell(app, List(app), 3, Selected(app, List(app))));
				app.Execute("BackAction");
				Assert.Equal("3", Cell(app, Batches(app), 0, Selected(app, Batches(app))));
			}
			// An unknown id is answered by a message, which the session records among the
			// questions.
			using (AppSession app = new AppSession("payable", "T999"))
			{
				app.Idle();
				Assert.Contains("The transaction does not exist.", app.Questions);
			}
			// A transaction of another company opens in its own company.
			using (AppSession app = new AppSession("receivable", "T318"))
			{
				app.Idle();
				Assert.Equal("Brook Trading Ltd", app.Get(() => app.Form.FirmaComboBox.Text));
				Assert.Equal(new[] { "GBP", "19,460.05 GBP" }, app.Get(() => new[] { Detail(app).VForeignAmountRateBaseAmountPanel1.CurrencyComboBox.Text, Detail(app).PersonalAccountBalanceCurrencyAmountPanel.CaptionLabel.Text }));
				Assert.Equal("3343.26", Cell(app, Detail(app).NominalAccountSplitPanel1.Grid, 3, 1));
				Assert.DoesNotContain(app.Questions, q => q.StartsWith("The term of payment"));
			}
		}

		// ---- guards

		[Fact]
		public void OnAnEmptyBatchDetailAndDeleteStayPut()
		{
			using (AppSession app = new AppSession("payable"))
			{
				// The count of stored transactions is taken first, so the end can show that the
				// clicks below neither deleted nor created one.
				int stored = Stubs.Store.Table("transactions").Count;
				app.Execute("BackAction");
				// One Back from the start reaches an empty list. Detail and Delete are disabled
				// there, so neither the context-menu clicks nor the action leave page 0.
				Assert.Equal(0, Page(app));
				Assert.False(app.IsEnabled("DetailAction") || app.IsEnabled("DeleteAction"));
				TVInvoiceOrCreditNoteTransactionListFrame frame = app.Get(() => app.Form.VInvoiceOrCreditNoteTransactionListFrame1);
				app.Run(() => { frame.Delete1.PerformClick(); frame.Detail1.PerformClick(); });
				app.Execute("DetailAction");
				Assert.Equal(0, Page(app));
				Assert.Equal(stored, Stubs.Store.Table("transactions").Count);
			}
		}
	}
}
