// Replacement of the VNLAccountOpenItem library for this module: the pages that show one open item or allocation as text.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VarCom10;

namespace VNLAccountOpenItem {
	/// <summary>A page with a read-only text and a Back button (to the allocation list).</summary>
	public class NLTextPanel : ImageListUserControl {
		public readonly TextBox Memo = new TextBox { Multiline = true, ReadOnly = true, Dock = DockStyle.Fill, ScrollBars = ScrollBars.Vertical };
		public readonly FlowLayoutPanel Buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 32 };
		public readonly Button BackButton = new Button { Text = "Back" };
		public event EventHandler Back;

		public NLTextPanel() {
			BackButton.Click += (s, e) => Back?.Invoke(this, e);
			Buttons.Controls.Add(BackButton);
			Controls.Add(Memo);
			Controls.Add(Buttons);
		}

		public void SetLines(IEnumerable<string> lines) { Memo.Lines = new List<string>(lines).ToArray(); }
	}

	/// <summary>The page of a credit or debit open item of a nominal account.</summary>
	public partial class TVNLAccountOpenItemDetailPanel : NLTextPanel {
	}
}
