// Replacement of the VarCom10 library for this module: the tool bar's company selection (lists the stored companies by name).
using System.Collections.Generic;
using System.Windows.Forms;

namespace VarCom10 {
	public partial class TVCompanyComboBox : ToolStripComboBox {
		private readonly List<string> mIds = new List<string>();

		public TVCompanyComboBox() {
			DropDownStyle = ComboBoxStyle.DropDownList;
			foreach (FrameworkWrapper.CompanyShort c in FrameworkWrapper.CompanyShort.GetCompanies()) {
				mIds.Add(c.ObjectID);
				Items.Add(c.Name);
			}
		}

		/// <summary>The id of the selected company ("" when none is selected).</summary>
		public string GetCompanyId() { return SelectedIndex >= 0 && SelectedIndex < mIds.Count ? mIds[SelectedIndex] : ""; }
		/// <summary>Selects the company with this id (an unknown id leaves the selection).</summary>
		public void SelectCompany(string id) { int i = mIds.IndexOf(id); if (i >= 0) SelectedIndex = i; }
	}
}
