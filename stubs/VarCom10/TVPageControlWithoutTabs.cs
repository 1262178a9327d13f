// Replacement of the VarCom10 library for this module: a tab control whose tabs don't show; code switches its pages.
using System.Drawing;
using System.Windows.Forms;

namespace VarCom10 {
	public partial class TVPageControlWithoutTabs : TabControl {
		public TVPageControlWithoutTabs() {
			Appearance = TabAppearance.FlatButtons;
			SizeMode = TabSizeMode.Fixed;
			ItemSize = new Size(0, 1);
		}

		public TabPage ActivePage { get { return SelectedTab; } set { if (value != null && TabPages.Contains(value)) SelectedTab = value; } }
		public int ActivePageIndex { get { return SelectedIndex; } set { if (value >= 0 && value < TabPages.Count) SelectedIndex = value; } }

		/// <summary>The pages cover the whole control, so no tab row shows.</summary>
		public override Rectangle DisplayRectangle { get { return ClientRectangle; } }
	}
}
