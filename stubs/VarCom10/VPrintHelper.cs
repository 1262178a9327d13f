using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace VarCom10 {
	public partial class VPrintHelper {
		public VPrintHelper(VarCom10.VState a0, VarCom10.VDocumentController a1) { }
		public object GetReportExportFormat() { return default; }
		public object GetShow() { return default; }
		public void ChangeReportExportFormat(BaseWrapper.ReportExportFormatEnum a0, object a1) { }
	}
}
