using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace FrameworkWrapper {
	public enum DocumentTypeJPKVATEnum {
		DocumentTypeJPKVATEnum_WEW = 0,
		DocumentTypeJPKVATEnum_RO = 1,
		DocumentTypeJPKVATEnum_FP = 2,
		DocumentTypeJPKVATEnum_MK = 3,
		DocumentTypeJPKVATEnum_VATRR = 4,
	}
}
