using System.Collections.Generic;
using Burkovsky.Controls;
using VarCom10;
using Xunit;

namespace VInvoiceOrCreditNoteTransaction.Tests
{
	public class StartTests
	{
		[Fact]
		public void MainWindowHoldsTheElevenActionsInOneList()
		{
			using (TVMainForm main = new TVMainForm(new[] { "receivable" }))
			{
				HashSet<TTntActionList> lists = new HashSet<TTntActionList>();
				foreach (string name in TVMainForm.ActionNames)
				{
					TTntAction action = NetHelpers.FindActionByName(main, name);
					Assert.NotNull(action);
					lists.Add(action.ActionList);
				}
				Assert.Equal(11, TVMainForm.ActionNames.Length);
				Assert.Single(lists);
				Assert.Same(main.ActionList1, Assert.Single(lists));
			}
		}

		[Theory]
		[InlineData("receivable", "Invoice receivable", typeof(TVInvoiceOrCreditNoteTransactionReceivableForm))]
		[InlineData("payable", "Invoice payable", typeof(TVInvoiceOrCreditNoteTransactionForm))]
		public void StartOpensTheFormOfTheLedgerOnANewEntry(string ledger, string caption, System.Type formType)
		{
			using (AppSession session = new AppSession(ledger))
			{
				Assert.Equal(formType, session.Get(() => session.Form.GetType()));
				Assert.Equal(caption, session.Get(() => session.Form.Text));
				Assert.Same(session.Main, session.Get(() => session.Form.MdiParent));
				InvoiceOrCreditNoteTransactionDetailState detail = Assert.IsType<InvoiceOrCreditNoteTransactionDetailState>(session.Get(() => session.Form.GetDocumentController().GetCurrentState()));
				Assert.True(session.Get(() => detail.GetBo().IsNew()));
			}
		}
	}
}
