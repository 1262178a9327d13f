// Replacement of the VarCom10 library for this module: the tool bar; buttons that need a licence are hidden (licences are refused).
using System.Collections.Generic;
using System.Windows.Forms;

namespace VarCom10 {
	public partial class TVToolBar : ToolStrip {
		private List<string> mLicensedButtons;

		/// <summary>Names of the buttons that need a licence; they are hidden, as the licence stand-in refuses every licence.</summary>
		public List<string> LicensedButtons {
			get { return mLicensedButtons; }
			set {
				mLicensedButtons = value;
				if (value != null) foreach (ToolStripItem item in Items) if (value.Contains(item.Name)) item.Visible = false;
			}
		}
	}
}
