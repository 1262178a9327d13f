// Replacement of the VarCom10 library for this module: a tab control whose pages can be hidden and shown again in their places.
using System.Collections.Generic;
using System.Windows.Forms;

namespace VarCom10 {
	public partial class TVPageControl : TabControl {
		private List<TabPage> mOriginal;

		public TabPage ActivePage { get { return SelectedTab; } set { if (value != null && TabPages.Contains(value)) SelectedTab = value; } }
		public int ActivePageIndex { get { return SelectedIndex; } set { if (value >= 0 && value < TabPages.Count) SelectedIndex = value; } }

		/// <summary>Records the pages as they are now, in order; hidden pages come back in these places.</summary>
		public void InitializeOriginalState() { mOriginal = new List<TabPage>(); foreach (TabPage p in TabPages) mOriginal.Add(p); }

		/// <summary>Takes the page off the tab row (a page of another control is left alone).</summary>
		public void HidePage(TabPage page) {
			if (page == null || !TabPages.Contains(page)) return;
			if (mOriginal == null) InitializeOriginalState();
			else if (!mOriginal.Contains(page)) mOriginal.Insert(System.Math.Min(TabPages.IndexOf(page), mOriginal.Count), page);
			// The page shown goes: the one that takes its place in the row shows (Mono would move the tab only, leaving the page shown).
			int index = TabPages.IndexOf(page);
			if (page == SelectedTab && TabPages.Count > 1) SelectedIndex = index + 1 < TabPages.Count ? index + 1 : index - 1;
			TabPages.Remove(page);
		}

		/// <summary>Puts a hidden page back in its original place.</summary>
		public void ShowPage(TabPage page) {
			if (page == null || TabPages.Contains(page)) return;
			int index = 0;
			if (mOriginal != null && mOriginal.Contains(page))
				foreach (TabPage p in mOriginal) {
					if (p == page) break;
					if (TabPages.Contains(p)) index++;
				}
			else index = TabPages.Count;
			// The page shown stays selected (Mono would keep the selected number, its tab then naming the new page).
			TabPage shown = SelectedTab;
			TabPages.Insert(index, page);
			if (shown != null) SelectedTab = shown;
		}
	}
}
