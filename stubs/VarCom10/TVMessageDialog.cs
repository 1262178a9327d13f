using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace VarCom10 {
	public partial class TVMessageDialog : VarCom10.TVForm {
		public static WinForms.DialogResult MessageDlg(string a0, WinForms.MessageBoxIcon a1, WinForms.MessageBoxButtons a2, int a3) { return default; }
		public static void MessageDlg(string a0, WinForms.MessageBoxIcon a1, WinForms.MessageBoxButtons a2) { }
		public static void ShowMessage(string a0) { }
	}
}
