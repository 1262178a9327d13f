// Replacement of the VarCom10 library for this module: prints a state's object. Report engine stand-in (the
// VPrintCallback): what would be printed goes to a text file in the folder the setting "PrintFolder" names.
using System;
using System.Linq;
using WinForms = System.Windows.Forms;

namespace VarCom10 {
	public partial class VPrintHelper {
		private readonly VState mState;
		private BaseWrapper.ReportExportFormatEnum mFormat = BaseWrapper.ReportExportFormatEnum.REF_PDF;
		private object mShow = true;

		public VPrintHelper(VarCom10.VState state, VarCom10.VDocumentController controller) { mState = state; }
		public object GetReportExportFormat() { return mFormat; }
		/// <summary>Whether the output is shown after printing.</summary>
		public object GetShow() { return mShow; }
		public void ChangeReportExportFormat(BaseWrapper.ReportExportFormatEnum format, object show) { mFormat = format; mShow = show; }

		/// <summary>Prints the state's print callback; returns the file written, null when there was nothing to print.</summary>
		public string Print() {
			BaseWrapper.VPrintCallback callback = mState.GetPrintCallback();
			if (callback == null) return null;
			string file = callback.Print(mFormat);
			Announce("Printed to " + file);
			return file;
		}

		/// <summary>Says a result on the console and in a label at the end of each document's status bar.</summary>
		public static void Announce(string text) {
			Console.WriteLine(text);
			foreach (WinForms.Form form in WinForms.Application.OpenForms) {
				WinForms.StatusStrip bar = form is TVDocument ? form.Controls.OfType<WinForms.StatusStrip>().FirstOrDefault() : null;
				if (bar == null) continue;
				WinForms.ToolStripItem label = bar.Items["PrintInfoLabel"];
				if (label == null) bar.Items.Add(label = new WinForms.ToolStripStatusLabel { Name = "PrintInfoLabel" });
				label.Text = text;
			}
		}
	}
}
