using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using VPersonalAccountDialogs;
using Xunit;

namespace VInvoiceOrCreditNoteTransaction.Tests
{
	/// <summary>Printing a saved transaction, and the Swiss payables' slip inputs (ESR coding line, QR bill) on company C1.</summary>
	public class PrintAndSlipTests
	{
		private const string CodingLine = "0100003949753>210000000003139471430009017+ 010001628>";
		/// <summary>A QR bill of supplier L2000 (QR-IBAN of its bank address BA4) over 1234.50 CHF with a QR reference.</summary>
		private const string QRBill = "SPC\n0200\n1\nCH4431999123000889012\nS\nPapeterie Zürcher AG\nLimmatquai\n52\n8001\nZürich\nCH\n\n\n\n\n\n\n\n"
			+ "1234.50\nCHF\nS\nAlpen Handel AG\nBahnhofstrasse\n1\n8001\nZürich\nCH\nQRR\n210000000003139471430009017\nRechnung 4711\nEPD";

		/// <summary>Clicks a tool button whose action opens a modal dialog, and returns the dialog once it shows
		/// (the session then leaves dialogs open: the test answers them itself).</summary>
		private static T OpenDialog<T>(AppSession s, ToolStripItem button) where T : Form
		{
			s.AnswerWith(DialogResult.None);
			s.Run(() => s.Form.BeginInvoke(new Action(() => button.PerformClick())));
			s.Idle();
			return s.Get(() => Application.OpenForms.OfType<T>().Single(d => d.Visible));
		}

		private static string[] Fields(AppSession s)
		{
			TVInvoiceOrCreditNoteTransactionDetailPanel p = s.Form.InvoiceOrCreditNoteTransactionDetailFrame_0;
			return s.Get(() => new[] { p.PersonalAccountEditPanel.Text, p.TypeOfPayment1ComboBox.Text, p.Bank1ComboBox.Text, p.UserNumberEdit.Text,
				p.PCCodeEdit.Text, p.ESRNumberEdit.Text, p.VForeignAmountRateBaseAmountPanel1.AmountEdit.Text, p.VForeignAmountRateBaseAmountPanel1.CurrencyComboBox.Text });
		}

		[Fact]
		public void PrintsPostingAndInternalDocumentOfASavedTransactionAndTheButtonRepeatsTheLastChoice()
		{
			string folder = Path.Combine(Path.GetTempPath(), "print-" + Guid.NewGuid().ToString("N"));
			using (AppSession s = new AppSession("payable"))
			{
				TVInvoiceOrCreditNoteTransactionForm f = s.Form;
				Assert.False(s.IsEnabled("PrintAction"));
				s.Run(() => Stubs.Store.Table("settings").First(r => r.Get("Key") == "PrintFolder").Set("Value", folder));
				// From the new entry back to the batch list, open batch 3 and its first transaction (T9).
				s.Execute("BackAction");
				s.Execute("BackAction");
				s.Run(() => f.BatchListPanel1.Grid.CurrentCell = f.BatchListPanel1.Grid.Rows[0].Cells[1]);
				s.Execute("DetailAction");
				s.Idle(500);
				s.Run(() => f.VInvoiceOrCreditNoteTransactionListFrame1.Grid.CurrentCell = f.VInvoiceOrCreditNoteTransactionListFrame1.Grid.Rows[0].Cells[1]);
				s.Execute("DetailAction");
				Assert.Equal("210000000003139471430009017", s.Get(() => f.InvoiceOrCreditNoteTransactionDetailFrame_0.ReferenceNumberEdit.Text));
				Assert.True(s.IsEnabled("PrintAction"));

				// The first print, before any choice, prints the posting documents.
				s.Execute("PrintAction");
				string[] posting = File.ReadAllLines(Path.Combine(folder, "PDT_POSTINGS_T9.txt"));
				Assert.Equal("PDT_POSTINGS", posting[0]);
				Assert.Contains("ReferenceNumber: 210000000003139471430009017", posting);
				Assert.Contains(posting, l => l.StartsWith("Posting: 6500\t3653.79"));
				// The supplier's line is printed once, so the postings balance.
				Assert.Single(posting, l => l.StartsWith("Posting: 2000\t"));
				Func<int, decimal> sum = c => posting.Where(l => l.StartsWith("Posting:")).Sum(l => decimal.Parse(l.Split('\t')[c], System.Globalization.CultureInfo.InvariantCulture));
				Assert.Equal(sum(1), sum(2));

				s.Run(() => f.PrintInternDocument1.PerformClick());
				string intern = Path.Combine(folder, "PDT_INTERN_T9.txt");
				Assert.Contains("Total: 3949.75", File.ReadAllLines(intern));
				Assert.DoesNotContain(File.ReadAllLines(intern), l => l.StartsWith("Posting:"));
				Assert.Same(f.PrintInternDocument1, s.Get(() => f.PrintButton.DefaultItem));
				Assert.Contains("PDT_INTERN_T9.txt", s.Get(() => f.Controls.OfType<StatusStrip>().Single().Items["PrintInfoLabel"].Text));

				// The button itself prints the last choice again.
				Directory.Delete(folder, true);
				s.Run(() => f.PrintButton.PerformButtonClick());
				s.Idle();
				Assert.Equal(new[] { "PDT_INTERN_T9.txt" }, Directory.GetFiles(folder).Select(Path.GetFileName).ToArray());
			}
			Directory.Delete(folder, true);
		}

		[Fact]
		public void EsrCodingLineFillsASupplierInvoiceAndAMalformedLineFillsNothing()
		{
			using (AppSession s = new AppSession("payable"))
			{
				string[] empty = Fields(s);
				TInputESRDialog dialog = OpenDialog<TInputESRDialog>(s, s.Form.InputESRToolButton);
				// One wrong check digit in the reference.
				s.Run(() => { dialog.CodingLineEdit.Text = CodingLine.Replace("9017+", "9018+"); dialog.OkButton.PerformClick(); });
				s.Idle();
				Assert.True(s.Get(() => dialog.Visible));
				Assert.Equal("This is not the coding line of an ESR payment slip.", s.Get(() => dialog.MessageLabel.Text));
				Assert.Equal(empty, Fields(s));

				s.Run(() => { dialog.CodingLineEdit.Text = CodingLine; dialog.OkButton.PerformClick(); });
				s.Idle();
				Assert.Empty(s.Get(() => Application.OpenForms.OfType<TVSelectPersonalAccountForm>().Where(d => d.Visible).ToList()));
				Assert.Equal(new[] { "L2000", "ESR payment slip", "PostFinance AG CH4431999123000889012", "210000", "01-162-8",
					"210000000003139471430009017", "3949.75", "CHF" }, Fields(s));
				Assert.Equal("PAPZUERCHER", s.Get(() => s.Form.InvoiceOrCreditNoteTransactionDetailFrame_0.PersonalAccountDetailEditPanel.Text));
				// The header shows the VAT of the slip's amount, as for a typed one.
				Assert.Equal("295.96", s.Get(() => s.Form.InvoiceOrCreditNoteTransactionDetailFrame_0.VatNumberField.Text));

				// Saved, the invoice keeps the slip's coding line for the payment run.
				s.AnswerWith(DialogResult.No);
				s.Execute("SaveAction");
				Stubs.Record saved = Stubs.Store.Table("transactions").Last();
				Assert.Equal(new[] { "PA5", "3949.75", "ESR", "BA4", CodingLine },
					new[] { "AccountId", "Total", "PaymentType", "BankAddressId", "OcrB" }.Select(c => saved.Get(c)).ToArray());
			}
		}

		[Fact]
		public void SwissQRBillFillsASupplierInvoiceAndAMalformedTextFillsNothing()
		{
			using (AppSession s = new AppSession("payable"))
			{
				string[] empty = Fields(s);
				TInputSwissQRCodeDialog dialog = OpenDialog<TInputSwissQRCodeDialog>(s, s.Form.InputSwissQRCodeToolButton);
				// The IBAN's last digit mistyped: its check digits no longer fit.
				s.Run(() => { dialog.QRCodeMemo.Text = QRBill.Replace("889012", "889013"); dialog.OkButton.PerformClick(); });
				s.Idle();
				Assert.True(s.Get(() => dialog.Visible));
				Assert.Equal("The creditor account CH4431999123000889013 is not a valid IBAN.", s.Get(() => dialog.MessageLabel.Text));
				Assert.Equal(empty, Fields(s));

				s.Run(() => { dialog.QRCodeMemo.Text = QRBill; dialog.OkButton.PerformClick(); });
				s.Idle();
				// The creditor account names the supplier; the QR reference goes with the slip payment entry.
				Assert.Equal(new[] { "L2000", "ESR payment slip", "PC payments", "", "",
					"210000000003139471430009017", "1234.50", "CHF" }, Fields(s));
				Assert.True(s.Get(() => s.Form.InvoiceOrCreditNoteTransactionDetailFrame_0.ESRNumberEdit.Enabled));

				s.AnswerWith(DialogResult.No);
				s.Execute("SaveAction");
				Stubs.Record saved = Stubs.Store.Table("transactions").Last();
				Assert.Equal(new[] { "PA5", "1234.50", "ESR", "", "210000000003139471430009017" },
					new[] { "AccountId", "Total", "PaymentType", "BankAddressId", "EsrNumber" }.Select(c => saved.Get(c)).ToArray());

				// A bill without a reference is paid by bank transfer to the supplier's bank.
				dialog = OpenDialog<TInputSwissQRCodeDialog>(s, s.Form.InputSwissQRCodeToolButton);
				s.Run(() => { dialog.QRCodeMemo.Text = QRBill.Replace("QRR\n210000000003139471430009017", "NON\n"); dialog.OkButton.PerformClick(); });
				s.Idle();
				Assert.Equal(new[] { "L2000", "Bank transfer", "PostFinance AG CH4431999123000889012" }, Fields(s).Take(3));
			}
		}

		/// <summary>Currency, split header, tax rate and VAT in base currency of the entry on screen.</summary>
		private static string[] Split(AppSession s)
		{
			TVInvoiceOrCreditNoteTransactionDetailPanel p = s.Form.InvoiceOrCreditNoteTransactionDetailFrame_0;
			return s.Get(() => new[] { p.VForeignAmountRateBaseAmountPanel1.CurrencyComboBox.Text, p.NominalAccountSplitPanel1.Grid.Columns[2].HeaderText,
				p.TaxRateNumberField.Text, p.VatCurrencyAmountPanel.CaptionLabel.Text });
		}

		[Fact]
		public void SlipInAnotherCurrencyThanTheSuppliersBringsSplitAndTaxRateAlong()
		{
			using (AppSession s = new AppSession("payable"))
			{
				// 500.00 EUR for the CHF supplier L2000: the VAT of 37.47 EUR is 34.88 CHF.
				TInputESRDialog dialog = OpenDialog<TInputESRDialog>(s, s.Form.InputESRToolButton);
				s.Run(() => { dialog.CodingLineEdit.Text = "2100000500003>210000000003139471430009017+ 010001628>"; dialog.OkButton.PerformClick(); });
				s.Idle();
				Assert.Equal(new[] { "EUR", "Debit EUR", "0.931000", "34.88 CHF" }, Split(s));
				s.AnswerWith(DialogResult.No);
				s.Execute("SaveAction");
				Stubs.Record saved = Stubs.Store.Table("transactions").Last();
				Assert.Equal(34.88m, Stubs.Store.Where("transactionentries", e => e.Get("TransactionId") == saved.Id && e.Get("Kind") == "T").Single().GetDecimal("BaseDebit"));

				// A CHF bill for the EUR supplier L2002.
				s.Type(s.Form.InvoiceOrCreditNoteTransactionDetailFrame_0.PersonalAccountEditPanel, "L2002");
				TInputSwissQRCodeDialog qr = OpenDialog<TInputSwissQRCodeDialog>(s, s.Form.InputSwissQRCodeToolButton);
				s.Run(() => { qr.QRCodeMemo.Text = QRBill.Replace("1234.50", "500.00"); qr.OkButton.PerformClick(); });
				s.Idle();
				Assert.Equal(new[] { "CHF", "Debit CHF", "1.000000", "37.47 CHF" }, Split(s));
			}
		}

		/// <summary>A QR bill in the currency the entry already has leaves the entry's rate as its split has it.</summary>
		[Fact]
		public void SlipInTheEntrysOwnCurrencyKeepsItsRate()
		{
			using (AppSession s = new AppSession("payable", "T10"))
			{
				var amounts = s.Form.InvoiceOrCreditNoteTransactionDetailFrame_0.VForeignAmountRateBaseAmountPanel1;
				TInputSwissQRCodeDialog qr = OpenDialog<TInputSwissQRCodeDialog>(s, s.Form.InputSwissQRCodeToolButton);
				s.Run(() => { qr.QRCodeMemo.Text = QRBill.Replace("1234.50\nCHF", "9080.40\nEUR"); qr.OkButton.PerformClick(); });
				s.Idle();
				// The panel shows the rate of the split (EUR 9080.40 at 0.94 is 8535.58 CHF).
				Assert.Equal(new[] { "0.940000", "8535.58", "8535.58" }, s.Get(() => new[] { amounts.RateEdit.Text, amounts.BaseAmountEdit.Text,
					s.Form.InvoiceOrCreditNoteTransactionDetailFrame_0.NominalAccountSplitPanel1.Grid.GetCellValueAsString(6, 0) }));
				s.AnswerWith(DialogResult.No);
				s.Execute("SaveAction");
				Stubs.Record saved = Stubs.Store.Table("transactions").Single(t => t.Id == "T10");
				Assert.Equal(new[] { 0.94m, 8535.58m }, new[] { saved.GetDecimal("Rate"), saved.GetDecimal("BaseTotal") });
			}
		}

		[Fact]
		public void EInvoiceAndVatCheckStayDisabledWithoutTheirLicences()
		{
			using (AppSession s = new AppSession("payable"))
			{
				TVInvoiceOrCreditNoteTransactionDetailPanel p = s.Form.InvoiceOrCreditNoteTransactionDetailFrame_0;
				Assert.True(s.Get(() => s.Form.EInvoiceAction.Visible && s.Form.InputESRAction.Enabled));
				Assert.False(s.Get(() => s.Form.EInvoiceAction.Enabled || s.Form.EInvoiceToolButton.Enabled));
				// A supplier chosen makes the delivery address editable, the VAT check still not.
				s.Type(p.PersonalAccountEditPanel, "L2000");
				Assert.Equal("PAPZUERCHER", s.Get(() => p.PersonalAccountDetailEditPanel.Text));
				Assert.True(s.Get(() => p.DeliveryEcTaxNumberEdit.Enabled));
				Assert.False(s.Get(() => p.CheckVATAction.Enabled || p.CheckVATButton.Enabled));
				Assert.False(s.Get(() => s.Form.EInvoiceAction.Enabled));
			}
		}
	}
}
