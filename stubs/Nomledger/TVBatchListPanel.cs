// Replacement of the Nomledger library for this module: the page that lists the batches of a ledger.
using System.Windows.Forms;
using VarCom10;

namespace Nomledger {
	/// <summary>The batch list: a caption, the grid of batches and its context menu (new batch, open batch).</summary>
	public partial class TVBatchListPanel : ImageListUserControl {
		public static readonly string[] Columns = { "Batch", "Description", "Date", "Transactions", "Total", "Closed", "User" };
		public readonly VStateGrid Grid = new VStateGrid();
		public readonly TVLabel BatchListLabel = new TVLabel();
		private BatchListState mState;

		public TVBatchListPanel() {
			foreach (string name in Columns)
				Grid.Columns.Add(new VDataGridEditColumn { Name = name, HeaderText = name, Width = name == "Description" ? 260 : 90 });
			Grid.Dock = DockStyle.Fill;
			Grid.CellValidated += (s, e) => mState?.GridCellValidated(s, e);
			Grid.AllowUserToAddRows = false;
			Grid.RowHeadersVisible = false;
			Grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			Grid.ContextMenuStrip = new ContextMenuStrip();
			Grid.ContextMenuStrip.Items.Add("New batch", null, (s, e) => mState?.GetController().Create());
			Grid.ContextMenuStrip.Items.Add("Open batch", null, (s, e) => mState?.GetController().NextPage());
			BatchListLabel.Text = "Batches";
			BatchListLabel.Dock = DockStyle.Top;
			BatchListLabel.Height = 24;
			BatchListLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			Controls.Add(Grid);
			Controls.Add(BatchListLabel);
		}

		public void SetState(BatchListState state) { mState = state; }
	}
}
