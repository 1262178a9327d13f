// Replacement of the NomledgerComponents library for this module: the split of a transaction over nominal accounts: a page control
// whose first page holds the split grid and the tax grid (filled by Nomledger.NominalLedgerSplitState); further pages are added by the module.
using System.Windows.Forms;
using VarCom10;

namespace NomledgerComponents {
	public partial class TVNominalAccountSplitPanel : UserControl {
		public TVPageControl PageControl1 = new TVPageControl { Dock = DockStyle.Fill };
		public TabPage NLTabSheet = new TabPage("Nominal ledger");
		/// <summary>The split lines: Account, Description, Debit, Credit, TaxCode, TaxAmount, BaseAmount, Costcenter.</summary>
		public VStateGrid Grid = new VStateGrid { Dock = DockStyle.Fill, RowsCount = 1 };
		/// <summary>The tax lines: TaxCode, Rate, TaxBase, TaxAmount, Account.</summary>
		public VStateGrid TaxGrid = new VStateGrid { Dock = DockStyle.Bottom, Height = 90, RowsCount = 1 };

		public TVNominalAccountSplitPanel() {
			Width = 660; Height = 260;
			AddColumns(Grid, "Account", "Description", "Debit", "Credit", "TaxCode", "TaxAmount", "BaseAmount", "Costcenter");
			AddColumns(TaxGrid, "TaxCode", "Rate", "TaxBase", "TaxAmount", "Account");
			NLTabSheet.Controls.Add(Grid);
			NLTabSheet.Controls.Add(TaxGrid);
			PageControl1.TabPages.Add(NLTabSheet);
			Controls.Add(PageControl1);
		}

		private static void AddColumns(VStateGrid grid, params string[] names) {
			foreach (string name in names) grid.Columns.Add(new VDataGridEditColumn { Name = name, HeaderText = name });
		}

		/// <summary>Adds a page after the existing ones (the down-payment pages).</summary>
		public void AddTabSheet(TabPage page) { if (!PageControl1.TabPages.Contains(page)) PageControl1.TabPages.Add(page); }
		public void FocusNLTabSheet() { PageControl1.ActivePage = NLTabSheet; }
		public void FocusTabSheet(TabPage page) { PageControl1.ActivePage = page; }
	}
}
