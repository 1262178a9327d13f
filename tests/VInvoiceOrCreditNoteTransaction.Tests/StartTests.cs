/*
 * Drives a "receivable" AppSession through its main menu: it opens the Extra menu, checks that
 * Archive is disabled, selects the Reference Number cursor focus and confirms the form's matching
 * action is checked. It then closes the form without closing the batch. Every menu read or click
 * goes through the session's Get or Run.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace VInvoiceOrCreditNoteTransaction.Tests
{
	public class StartTests
	{
		/// <summary>
		/// Single throws unless exactly one menu item has this exact text, including any ampersand
		/// mnemonic; separators and other non-menu items are skipped.
		/// </summary>
		private static ToolStripMenuItem Item(ToolStripItemCollection items, string text)
		{
			return items.OfType<ToolStripMenuItem>().Single(i => i.Text == text);
		}

		[Fact]
		public void TheFormsExtraMenuWorksFromTheMainMenu()
		{
			using (AppSession app = new AppSession("receivable"))
			{
				ToolStripMenuItem extra = app.Get(() => Item(app.Main.MainMenuStrip.Items, "E&xtra"));
				app.Run(() => extra.ShowDropDown());
				Assert.False(app.Get(() => Item(extra.DropDownItems, "Archive").Enabled));
				ToolStripMenuItem referenceNumber = app.Get(() => Item(Item(extra.DropDownItems, "Cursor Focus").DropDownItems, "Reference Number"));
				app.Run(() => referenceNumber.PerformClick());
				Assert.True(app.Get(() => referenceNumber.Checked && app.Form.InvoiceLoopReferenceNumberAction.Checked));
				app.Run(() => Item(extra.DropDownItems, "Close Without Close Batch").PerformClick());
				// The disposal and menu checks come after Idle, so they see the state after the
				// close click.
				app.Idle();
				Assert.True(app.Get(() => app.Form.IsDisposed));
				// Once the form is gone, the main menu strip must hold no items, Extra included.
				Assert.Empty(app.Get(() => app.Main.MainMenuStrip.Items.Cast<ToolStripItem>().ToList()));
			}
		}
	}
}
