// Replacement of the VPersonalAccountDialogs library for this module: shows the notes of an account.
using System.Linq;
using System.Windows.Forms;
using PersonalAccWrapper;

namespace VPersonalAccountDialogs {
	public partial class TVPersonalAccountNotesForm : VarCom10.TVForm {
		public TextBox NotesMemo = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Dock = DockStyle.Fill };

		public TVPersonalAccountNotesForm() {
			DialogLayout.Init(this, "Notes", 420, 260, false);
			Controls.Add(NotesMemo);
			NotesMemo.BringToFront();
			DialogLayout.HideOnClose(this);
		}

		/// <summary>Shows (modeless) the account's notes, one paragraph each.</summary>
		public void Show(PersonalAccount account) {
			Text = "Notes of " + account.GetCode() + " " + account.GetName();
			NotesMemo.Text = string.Join("\r\n\r\n", account.GetNotes().Select(n => n.op_Implicit().Replace("\n", "\r\n")));
			Show();
			Activate();
		}
	}
}
