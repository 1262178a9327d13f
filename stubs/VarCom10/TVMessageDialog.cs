// Replacement of the VarCom10 library for this module: the program's message box.
using WinForms = System.Windows.Forms;

namespace VarCom10 {
	public partial class TVMessageDialog : VarCom10.TVForm {
		public static string Caption = "Accounting";
		/// <summary>Shows text with the icon and buttons; defaultButton is the index of the default button.</summary>
		public static WinForms.DialogResult MessageDlg(string text, WinForms.MessageBoxIcon icon, WinForms.MessageBoxButtons buttons, int defaultButton) {
			WinForms.MessageBoxDefaultButton def = defaultButton == 1 ? WinForms.MessageBoxDefaultButton.Button2 : defaultButton == 2 ? WinForms.MessageBoxDefaultButton.Button3 : WinForms.MessageBoxDefaultButton.Button1;
			WinForms.Form owner = WinForms.Form.ActiveForm;
			return owner != null ? WinForms.MessageBox.Show(owner, text ?? "", Caption, buttons, icon, def) : WinForms.MessageBox.Show(text ?? "", Caption, buttons, icon, def);
		}
		public static void MessageDlg(string text, WinForms.MessageBoxIcon icon, WinForms.MessageBoxButtons buttons) { MessageDlg(text, icon, buttons, 0); }
		public static void ShowMessage(string text) { MessageDlg(text, WinForms.MessageBoxIcon.Information, WinForms.MessageBoxButtons.OK, 0); }
	}
}
