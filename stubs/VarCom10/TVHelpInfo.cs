// Replacement of the VarCom10 library for this module: the help link of a form (no help viewer: file and page are kept).
using System.ComponentModel;
using System.Windows.Forms;

namespace VarCom10 {
	public partial class TVHelpInfo : Control {
		public TVHelpInfo(IContainer container) { container?.Add(this); Visible = false; }

		public BorderStyle BorderStyle { get; set; }
		public string HelpFile { get; set; }
		public string HelpPage { get; set; }
	}
}
