using System;
using System.Drawing;
using System.Windows.Forms;
using Burkovsky.Controls;
using VarCom10;

namespace VInvoiceOrCreditNoteTransaction
{
	/// <summary>
	/// The start: the main window of the program with its action list, and the invoice form of the
	/// ledger named on the command line as its MDI child.
	/// Arguments: receivable | payable, then optionally show | import, ReferenceNumber=&lt;text&gt;
	/// and the object id of one transaction.
	/// </summary>
	public static class Program
	{
		[STAThread]
		public static void Main(string[] args)
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new TVMainForm(args));
		}
	}

	/// <summary>
	/// The smallest main window the form expects: an MDI parent with an icon, the main menu that the
	/// active document's menu merges into, and one action list holding the main menu's actions, which
	/// work on the active document through its controller.
	/// </summary>
	public class TVMainForm : Form
	{
		private readonly string[] mArgs;
		public TVInvoiceOrCreditNoteTransactionForm Document { get; private set; }

		public TVMainForm(string[] args)
		{
			mArgs = args ?? new string[0];
			Text = "Accounting";
			Icon = SystemIcons.Application;
			IsMdiContainer = true;
			Size = new Size(1280, 900);
			TTntActionList actionList = new TTntActionList();
			ToolStrip toolBar = new ToolStrip();
			EventHandler[] handlers = {
				(s, e) => Controller()?.Save(),
				(s, e) => Controller()?.PreviousState(),
				(s, e) => Controller()?.NextState(),
				(s, e) => Controller()?.Create(),
				(s, e) => Controller()?.Delete(),
				(s, e) => (ActiveMdiChild as TVDocument)?.DoPrint(),
				(s, e) => Controller()?.FirstItem(),
				(s, e) => Controller()?.PreviousItem(),
				(s, e) => Controller()?.NextItem(),
				(s, e) => Controller()?.LastItem(),
				(s, e) => Controller()?.Reload() };
			for (int i = 0; i < TVDocument.MainActionNames.Length; i++)
			{
				TTntAction action = new TTntAction();
				action.ID = TVDocument.MainActionNames[i];
				action.Text = TVDocument.MainActionNames[i].Substring(0, TVDocument.MainActionNames[i].Length - "Action".Length);
				action.Enabled = false;
				action.Execute += handlers[i];
				actionList.Actions.Add(action);
				ToolStripButton button = new ToolStripButton();
				toolBar.Items.Add(button);
				actionList.SetAction(button, action);
			}
			Controls.Add(toolBar);
			MainMenuStrip = new MenuStrip();
			Controls.Add(MainMenuStrip);
			Controls.Add(actionList);
			Shown += (s, e) => OpenDocument();
		}

		private VDocumentController Controller()
		{
			return (ActiveMdiChild as TVDocument)?.GetDocumentController();
		}

		/// <summary>
		/// Opens the form of the ledger on the command line with its parameters, as the larger
		/// program does: MDI child first (set after the handle, as the form's Load does, Mono makes the
		/// handle anew and leaves the old windows of its controls on the screen), then the handle
		/// (Initialize queues work with BeginInvoke), then Initialize, then Show inside the running
		/// message loop.
		/// </summary>
		public TVInvoiceOrCreditNoteTransactionForm OpenDocument()
		{
			bool receivable = mArgs.Length == 0 || mArgs[0] != "payable";
			TVInvoiceOrCreditNoteTransactionForm form = receivable ? new TVInvoiceOrCreditNoteTransactionReceivableForm() : new TVInvoiceOrCreditNoteTransactionForm();
			for (int i = 1; i < mArgs.Length; i++)
			{
				string arg = mArgs[i];
				if (arg == "show" || arg == "import")
					form.SetParameter(arg);
				else if (arg.StartsWith("ReferenceNumber="))
					form.SetParameterValue("ReferenceNumber", arg.Substring("ReferenceNumber=".Length));
				else
				{
					form.TransactionSearchObjectDetails.ObjectID = arg;
					// As a jump from another program opens it: in the company of the transaction (an
					// unknown one is said when the form loads it).
					try
					{
						form.FirmaComboBox.SelectCompany(PersonalAccWrapper.InvoiceOrCreditNoteTransaction.GetInvoiceOrCreditNoteTransaction(arg).GetCompanyId());
					}
					catch (BaseWrapper.VException)
					{
					}
				}
			}
			form.MdiParent = this;
			IntPtr handle = form.Handle;
			form.Initialize();
			form.Show();
			Document = form;
			return form;
		}
	}
}
