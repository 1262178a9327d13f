using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace VInvoiceOrCreditNoteTransaction.Tests
{
	/// <summary>The search of transactions and the search of a correction document, tried as a user does.</summary>
	public class SearchTests
	{
		[Fact]
		public void SearchCriteriaNarrowTheReceivableResult()
		{
			using (AppSession s = new AppSession("receivable"))
			{
				TVTransactionSearchListFrame f = OpenSearch(s);
				string[] all = { "RE26-0099", "RE26-0100", "RE26-0101", "RE26-0102", "RE26-0103", "RE26-0104", "GS26-0006", "RE-ENTWURF" };
				Assert.Equal(all, Search(s));
				// Each criterion alone: set it, search, clear it again.
				Criterion(s, f.ReferenceNumberEdit, "re26-010", "RE26-0100", "RE26-0101", "RE26-0102", "RE26-0103", "RE26-0104");
				Criterion(s, f.SequenceNumberEdit, "0099", "RE26-0099");
				Criterion(s, f.OrderNumberEdit, "A-2026", "RE26-0101", "RE26-0103");
				Criterion(s, f.NoteMemo, "weihnachten", "RE26-0102");
				Criterion(s, f.JournalNumberEdit, "J26-0042", "RE26-0100");
				Criterion(s, f.DescriptionEdit, "Ski", "RE26-0100", "RE26-0102");
				Criterion(s, f.FromTransactionDateDateField, "3.12.2026", "RE26-0102", "RE26-0103", "RE26-0104", "GS26-0006", "RE-ENTWURF");
				Criterion(s, f.ToTranscationDateDateField, "07.12.2026", "RE26-0099", "RE26-0100", "RE26-0101", "RE26-0102", "RE26-0103", "RE26-0104");
				Criterion(s, f.FromDocumentDateDateField, "9.12.2026", "GS26-0006", "RE-ENTWURF");
				Criterion(s, f.ToDocumentDateDateField, "20.11.2026", "RE26-0099", "RE26-0100");
				Criterion(s, f.PersonalAccountEdit, "K1001", "RE26-0100", "RE26-0102", "GS26-0006");
				Criterion(s, f.UserComboBox, "Buchhaltung", "GS26-0006");
				Criterion(s, f.StatusComboBox, "Unfinished", "RE-ENTWURF");
				Criterion(s, f.StatusComboBox, "Journalized", "RE26-0099", "RE26-0100");
				Criterion(s, f.TransactionTypeComboBox, "Credit note", "GS26-0006");
				Criterion(s, f.CostcenterComboBox, "With cost centre", "RE26-0099", "RE26-0101");
				// A search that finds nothing: an empty grid and no message.
				int questions = s.Questions.Count;
				Criterion(s, f.FinancialYearComboBox, "2027");
				Assert.Equal(all, Search(s));
				Assert.Equal(questions, s.Questions.Count);
				// An account code that does not exist: the lookup finds none, the user cancels, the field is emptied
				// and the search is not limited to an account.
				s.AnswerWith(DialogResult.Cancel);
				s.Type(f.PersonalAccountEdit, "K9999");
				Assert.Equal(questions + 1, s.Questions.Count);
				Assert.Equal("", s.Get(() => f.PersonalAccountEdit.Text));
				Assert.Equal(all, Search(s));
				// The amount range; an amount field tabbed through stays empty and bounds nothing.
				s.Run(() => { f.FromAmountNumberField.Focus(); AppSession.Leave(f.FromAmountNumberField); });
				Assert.Equal("", s.Get(() => f.FromAmountNumberField.Text));
				Assert.Equal(all, Search(s));
				s.Type(f.FromAmountNumberField, "200");
				s.Type(f.ToAmountNumberField, "1100");
				Assert.Equal("1,100.00", s.Get(() => f.ToAmountNumberField.Text));
				Assert.Equal(new[] { "GS26-0006", "RE-ENTWURF" }, Search(s));
			}
		}

		/// <summary>Sets one criterion (types into a field or picks a combo entry), searches, checks the result and clears it.</summary>
		private static void Criterion(AppSession s, Control field, string value, params string[] expected)
		{
			ComboBox combo = field as ComboBox;
			if (combo != null)
				s.Run(() => combo.SelectedIndex = combo.Items.IndexOf(value));
			else
				s.Type(field, value);
			Assert.Equal(expected, Search(s));
			if (combo != null)
				s.Run(() => combo.SelectedIndex = 0);
			else
				s.Type(field, "");
		}

		[Fact]
		public void PayableSearchTakesTheAccountFromItsLookupButton()
		{
			using (AppSession s = new AppSession("payable"))
			{
				TVTransactionSearchListFrame f = OpenSearch(s);
				Assert.Equal(new[] { "210000000003139471430009017", "DM-77812", "BS-5531" }, Search(s));
				// Payable references keep their case; the search ignores it.
				s.Type(f.ReferenceNumberEdit, "bs-55");
				Assert.Equal("bs-55", s.Get(() => f.ReferenceNumberEdit.Text));
				Assert.Equal(new[] { "BS-5531" }, Search(s));
				s.Type(f.ReferenceNumberEdit, "");
				// The lookup lists the suppliers starting with the typed text; the user picks the second.
				s.Run(() => AppSession.Find<TextBoxBase>(f.PersonalAccountEdit).Text = "L200");
				InDialog<VPersonalAccountDialogs.TVSelectPersonalAccountForm>(s, () => AppSession.Find<Button>(f.PersonalAccountEdit).PerformClick(), d =>
				{
					Assert.Equal(new[] { "L2000", "L2001", "L2002" }, d.AccountGrid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value));
					d.AccountGrid.CurrentCell = d.AccountGrid.Rows[1].Cells[0];
					d.OkButton.PerformClick();
					return true;
				});
				Assert.Equal("L2001", s.Get(() => f.PersonalAccountEdit.Text));
				Assert.Equal(new[] { "BS-5531" }, Search(s));
			}
		}

		[Fact]
		public void StopEndsALongSearch()
		{
			using (AppSession s = new AppSession("receivable"))
			{
				s.Run(() => s.Form.FirmaComboBox.SelectCompany("C3"));
				s.Idle();
				OpenSearch(s);
				DataGridView grid = s.Form.VTransactionSearchListFrame1.Grid;
				// The user clicks Stop as soon as the first rows show.
				bool fetching = s.Get(() =>
				{
					VarCom10.NetHelpers.FindActionByName(s.Main, "ReloadAction").DoExecute();
					while (Convert.ToString(grid.Rows[0].Cells[3].Value) == "")
						Application.DoEvents();
					bool running = s.Form.StopAction.Enabled;
					s.Form.ToolButton2.PerformClick();
					return running;
				});
				Assert.True(fetching);
				s.Idle();
				Assert.False(s.Get(() => s.Form.StopAction.Enabled));
				Assert.InRange(References(s.Form.VTransactionSearchListFrame1.Grid, s).Length, 1, 299);
				Assert.Equal(300, Search(s).Length);
			}
		}

		[Fact]
		public void ResultOpensOnTheSearchDetailAndIsWorkedOnFromTheList()
		{
			using (AppSession s = new AppSession("receivable"))
			{
				TVTransactionSearchListFrame f = OpenSearch(s);
				Search(s);
				Select(s, "RE26-0102");
				// Printable, but the archive actions stay off: their licence is refused.
				Assert.True(s.IsEnabled("PrintAction"));
				Assert.False(s.Get(() => s.Form.ArchiveAction.Enabled || s.Form.ActionCallArchive.Enabled || s.Form.ActionCallNativeArchive.Enabled));
				s.Run(() => f.Detail1.PerformClick());
				s.Idle();
				Assert.Equal(4, s.Get(() => s.Form.VPageControlWithoutTabs1.SelectedIndex));
				TVInvoiceOrCreditNoteTransactionDetailPanel detail = s.Form.InvoiceOrCreditNoteTransactionDetailFrame_1;
				Assert.Equal("RE26-0102", s.Get(() => detail.ReferenceEdit.Text));
				s.Run(() => detail.ReferenceEdit.Focus());
				s.Type(detail.ReferenceEdit, "RE26-0102B");
				s.Execute("SaveAction");
				Assert.Equal("RE26-0102B", Stubs.Store.Get("transactions", "T4").Get("ReferenceNumber"));
				s.Execute("BackAction");
				Assert.Equal(3, s.Get(() => s.Form.VPageControlWithoutTabs1.SelectedIndex));
				Assert.Contains("RE26-0102B", References(f.Grid, s));
				// Delete and Cancel from the result's context menu.
				Select(s, "RE26-0104");
				s.AnswerWith(DialogResult.Yes);
				s.Run(() => f.Delete1.PerformClick());
				s.Idle();
				Assert.Null(Stubs.Store.Get("transactions", "T6"));
				Assert.DoesNotContain("RE26-0104", References(f.Grid, s));
				Select(s, "RE26-0101");
				s.AnswerWith(DialogResult.OK);
				s.Run(() => f.Cancel1.PerformClick());
				s.Idle();
				Assert.True(Stubs.Store.Get("transactions", "T3").GetBool("Cancelled"));
				// New opens an empty entry (into the batch of the selected result) on the search detail.
				s.AnswerWith(DialogResult.No);
				s.Run(() => f.New1.PerformClick());
				s.Idle();
				Assert.Equal(4, s.Get(() => s.Form.VPageControlWithoutTabs1.SelectedIndex));
				Assert.Equal("", s.Get(() => s.Form.InvoiceOrCreditNoteTransactionDetailFrame_1.ReferenceEdit.Text));
			}
		}

		[Fact]
		public void AnEntryDeletedInOneListIsNotShownOrSavedAgainFromTheOther()
		{
			using (AppSession s = new AppSession("receivable"))
			{
				TVInvoiceOrCreditNoteTransactionDetailPanel p = s.Form.InvoiceOrCreditNoteTransactionDetailFrame_0;
				TVTransactionSearchListFrame f = s.Form.VTransactionSearchListFrame1;
				// A new entry is saved and found.
				Action saveAndFind = () =>
				{
					s.Type(p.PersonalAccountEditPanel, "K1002");
					s.Type(p.VCustSuppAddressPanel1.ShortAddressEdit, "MEIER");
					s.Type(p.VCustSuppAddressPanel1.VAddressPanel1.DataNameMemo, "Hans Meier");
					s.Type(p.VCustSuppAddressPanel1.VAddressPanel1.DataTownEdit, "Bern");
					s.Type(p.VForeignAmountRateBaseAmountPanel1.AmountEdit, "100");
					s.Run(() => p.ReferenceEdit.Focus());
					s.Type(p.ReferenceEdit, "VD23-T", p.NoteMemo);
					s.Execute("SaveAction");
					OpenSearch(s);
					s.Type(f.ReferenceNumberEdit, "VD23-T");
					Assert.Equal(new[] { "VD23-T" }, Search(s));
				};
				// Deleted from the result's context menu: Back shows the new entry the detail had, and the batch's list lost its row.
				saveAndFind();
				s.AnswerWith(DialogResult.Yes);
				s.Run(() => f.Delete1.PerformClick());
				s.Idle();
				s.AnswerWith(DialogResult.No);
				s.Execute("BackAction");
				Assert.Equal("|", s.Get(() => p.ReferenceEdit.Text + "|" + p.SequenceNumberEdit.Text));
				Assert.Empty(References(s.Form.VInvoiceOrCreditNoteTransactionListFrame1.Grid, s));
				// Deleted on the detail while the result still lists it: edited and saved on the search detail, it is refused.
				saveAndFind();
				s.Execute("BackAction");
				s.Execute("DeleteAction");
				OpenSearch(s);
				s.Execute("DetailAction");
				TVInvoiceOrCreditNoteTransactionDetailPanel detail = s.Form.InvoiceOrCreditNoteTransactionDetailFrame_1;
				s.Run(() => detail.NoteMemo.Focus());
				s.Type(detail.NoteMemo, "noch einmal");
				s.Execute("SaveAction");
				Assert.Equal("The transaction does not exist.", s.Questions.Last());
				Assert.DoesNotContain(Stubs.Store.Table("transactions"), t => t.Get("ReferenceNumber") == "VD23-T");
				// Back without saving drops the changes (the message says again that the entry is gone).
				s.Execute("BackAction");
			}
		}

		[Fact]
		public void StartWithAReferenceNumberOpensTheFilteredSearch()
		{
			using (AppSession s = new AppSession("receivable", "ReferenceNumber=RE26-0103"))
			{
				s.Idle();
				Assert.Equal(3, s.Get(() => s.Form.VPageControlWithoutTabs1.SelectedIndex));
				Assert.Equal("RE26-0103", s.Get(() => s.Form.VTransactionSearchListFrame1.ReferenceNumberEdit.Text));
				Assert.Equal(new[] { "RE26-0103" }, References(s.Form.VTransactionSearchListFrame1.Grid, s));
			}
		}

		[Fact]
		public void ShowStartDisplaysOneTransactionOnly()
		{
			using (AppSession s = new AppSession("payable", "show", "T10"))
			{
				s.Idle();
				TVInvoiceOrCreditNoteTransactionDetailPanel detail = s.Form.InvoiceOrCreditNoteTransactionDetailFrame_1;
				Assert.Equal(4, s.Get(() => s.Form.VPageControlWithoutTabs1.SelectedIndex));
				Assert.Equal("DM-77812", s.Get(() => detail.ReferenceEdit.Text));
				Assert.False(s.Get(() => detail.ReferenceEdit.Enabled || detail.DocumentDateDateField.Enabled));
				foreach (string action in new[] { "SaveAction", "NewAction", "DeleteAction", "BackAction", "NextAction" })
					Assert.False(s.IsEnabled(action), action);
				Assert.False(s.Get(() => s.Form.NewButton.Enabled || s.Form.ReverseTransactionAction.Enabled || s.Form.FirmaComboBox.Enabled || s.Form.SearchTransactionAction.Enabled));
				Assert.Empty(s.Questions);
			}
		}

		[Fact]
		public void CorrectionDocumentIsFoundCopiedAndSaved()
		{
			using (AppSession s = new AppSession("receivable"))
			{
				s.Run(() => s.Form.FirmaComboBox.SelectCompany("C2"));
				s.Idle();
				OpenSearch(s);
				Assert.Equal(new[] { "FS/26/00055", "FS/26/00056", "FS/26/00057" }, Search(s));
				Select(s, "FS/26/00057");
				s.Execute("DetailAction");
				TVInvoiceOrCreditNoteTransactionDetailPanel detail = s.Form.InvoiceOrCreditNoteTransactionDetailFrame_1;
				Assert.True(s.Get(() => detail.CorrectionDocumentPanel.Visible));
				Assert.False(s.Get(() => detail.CorrectionDocumentVEditPanel.Enabled));
				s.Run(() => { detail.HasCorrectionDocumentVCheckBox.Focus(); detail.HasCorrectionDocumentVCheckBox.Checked = true; });
				Assert.True(s.Get(() => detail.CorrectionDocumentVEditPanel.Enabled));
				// The lookup opens the search for the customer of the credit note; Start lists his documents.
				InDialog<TVSearchTransactionDialog>(s, () => AppSession.Find<Button>(detail.CorrectionDocumentVEditPanel).PerformClick(), d =>
				{
					TVTransactionSearchListFrame f = d.VTransactionSearchListFrame1;
					if (f.PersonalAccountEdit.Text == "K1000" && d.Tag == null)
					{
						d.Tag = true;
						f.StartButton.PerformClick();
						return false;
					}
					string[] found = f.Grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[3].Value)).ToArray();
					if (!found.Contains("FS/26/00055"))
						return false;
					Assert.Equal(new[] { "FS/26/00055", "FS/26/00057" }, found);
					f.Grid.CurrentCell = f.Grid.Rows[0].Cells[3];
					d.OkButton.PerformClick();
					return true;
				});
				Assert.Equal("FS/26/00055", s.Get(() => detail.CorrectionDocumentVEditPanel.Text));
				Assert.Equal("FS/26/00055", s.Get(() => detail.ReferenceEdit.Text));
				Assert.Equal("01.12.2026", s.Get(() => detail.DocumentDateDateField.Text));
				s.Execute("SaveAction");
				Stubs.Record saved = Stubs.Store.Get("transactions", "T14");
				Assert.True(saved.GetBool("IsCorrectionDocument"));
				Assert.Equal("T12", saved.Get("CorrectionDocumentId"));
				Assert.Equal("FS/26/00055", saved.Get("ReferenceNumber"));
				Assert.Equal(new DateTime(2026, 12, 1), saved.GetDate("DocumentDate"));
			}
		}

		[Fact]
		public void TheSearchListsShowTheirItemsWhenOpened()
		{
			using (AppSession s = new AppSession("receivable"))
			{
				TVTransactionSearchListFrame f = OpenSearch(s);
				foreach (ComboBox combo in new ComboBox[] { f.UserComboBox, f.StatusComboBox, f.TransactionTypeComboBox, f.CostcenterComboBox })
				{
					s.Run(() => { combo.Focus(); combo.DroppedDown = true; });
					s.Idle();
					Assert.True(s.Get(() => combo.DroppedDown), combo.Name);
					// The opened list as on the screen (inside its border): its texts are drawn in dark pixels.
					Rectangle list = s.Get(() => combo.RectangleToScreen(new Rectangle(3, combo.Height + 3, combo.Width - 6, combo.Items.Count * combo.ItemHeight - 6)));
					using (Bitmap shot = new Bitmap(list.Width, list.Height))
					{
						using (Graphics g = Graphics.FromImage(shot))
							g.CopyFromScreen(list.Location, Point.Empty, list.Size);
						Assert.Contains(Enumerable.Range(0, list.Width * list.Height).Select(i => shot.GetPixel(i % list.Width, i / list.Width)), c => c.R + c.G + c.B < 200);
					}
					s.Run(() => combo.DroppedDown = false);
				}
			}
		}

		private static TVTransactionSearchListFrame OpenSearch(AppSession s)
		{
			s.Run(() => s.Form.SearchTransactionToolButton.PerformClick());
			s.Idle();
			Assert.Equal(3, s.Get(() => s.Form.VPageControlWithoutTabs1.SelectedIndex));
			return s.Form.VTransactionSearchListFrame1;
		}

		/// <summary>Starts the search and waits until the fetch ends; the references of the rows found.</summary>
		private static string[] Search(AppSession s)
		{
			s.Execute("ReloadAction");
			for (int i = 0; i < 100 && s.Get(() => s.Form.StopAction.Enabled); i++)
				s.Idle(100);
			return References(s.Form.VTransactionSearchListFrame1.Grid, s);
		}

		private static string[] References(DataGridView grid, AppSession s)
		{
			return s.Get(() => grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[3].Value)).Where(t => t.Length > 0).ToArray());
		}

		private static void Select(AppSession s, string reference)
		{
			DataGridView grid = s.Form.VTransactionSearchListFrame1.Grid;
			int row = Array.IndexOf(References(grid, s), reference);
			s.Run(() => grid.CurrentCell = grid.Rows[row].Cells[3]);
			s.Idle(100);
		}

		/// <summary>Runs trigger, which opens a modal dialog of type T, and lets act work on the dialog (on the UI thread)
		/// until it returns true; the harness leaves the dialog open meanwhile.</summary>
		private static void InDialog<T>(AppSession s, Action trigger, Func<T, bool> act) where T : Form
		{
			Exception error = null;
			s.AnswerWith(DialogResult.None);
			s.Run(() =>
			{
				Timer timer = new Timer { Interval = 100 };
				timer.Tick += (o, e) =>
				{
					T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(d => d.Visible);
					try
					{
						if (dialog == null || !act(dialog))
							return;
					}
					catch (Exception ex)
					{
						error = ex;
						dialog.DialogResult = DialogResult.Cancel;
					}
					timer.Dispose();
				};
				timer.Start();
			});
			s.Run(trigger);
			s.AnswerWith(DialogResult.No);
			if (error != null)
				throw new InvalidOperationException("In the dialog", error);
		}
	}
}
