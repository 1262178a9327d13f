// Replacement of the VNLAccountOpenItem library for this module: the page listing the open items of a nominal account to allocate.
using System;
using System.Windows.Forms;
using VarCom10;

namespace VNLAccountOpenItem {
	public partial class TVNLAccountOpenItemAllocationListPanel : ImageListUserControl {
		public static readonly string[] Columns = { "Allocate", "Date", "Reference", "Description", "Debit", "Credit", "Open" };
		public readonly TVLabel AccountLabel = new TVLabel { Dock = DockStyle.Top, Height = 24, TextAlign = System.Drawing.ContentAlignment.MiddleLeft };
		public readonly VStateGrid Grid = new VStateGrid { Dock = DockStyle.Fill, AllowUserToAddRows = false, RowHeadersVisible = false };
		public readonly FlowLayoutPanel Buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 32 };
		public readonly Button AllocateButton = new Button { Text = "Allocate" };
		public readonly Button BackButton = new Button { Text = "Back" };
		public event EventHandler Allocate, Back;

		public TVNLAccountOpenItemAllocationListPanel() {
			foreach (string name in Columns) Grid.Columns.Add(new VDataGridEditColumn { Name = name, HeaderText = name, Width = name == "Description" ? 240 : 90 });
			AllocateButton.Click += (s, e) => Allocate?.Invoke(this, e);
			BackButton.Click += (s, e) => Back?.Invoke(this, e);
			Buttons.Controls.Add(AllocateButton);
			Buttons.Controls.Add(BackButton);
			Controls.Add(Grid);
			Controls.Add(AccountLabel);
			Controls.Add(Buttons);
		}
	}
}
