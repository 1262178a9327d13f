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
	}
}
