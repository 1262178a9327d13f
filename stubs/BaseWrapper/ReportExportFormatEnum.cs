using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace BaseWrapper {
	public enum ReportExportFormatEnum {
		REF_PDF = 0,
		REF_ARCHIVE = 1,
	}
}
