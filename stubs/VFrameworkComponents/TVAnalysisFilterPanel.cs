using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace VFrameworkComponents {
	public partial class TVAnalysisFilterPanel : System.Windows.Forms.UserControl {
		public object GetAnalysisCodesStringList() { return default; }
		public void SetCompanyShort(FrameworkWrapper.CompanyShort a0) { }
		public void SetAnalysisCodeCategory(FrameworkWrapper.AnalysisCodeCategoryEnum a0) { }
		public void SetAnalysisCodePresets(List<FrameworkWrapper.AnalysisCodePreset> a0) { }
	}
}
