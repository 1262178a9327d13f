using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace NomledgerWrapper {
	public enum PrintDocumentTypeEnum {
		PDT_INTERN = 0,
		PDT_BATCH = 1,
		PDT_POSTINGS = 2,
	}
}
