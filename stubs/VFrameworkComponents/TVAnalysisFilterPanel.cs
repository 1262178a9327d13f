// Replacement of the VFrameworkComponents library for this module: the analysis codes of an entry, one "code=value" a line.
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using FrameworkWrapper;
using VarCom10;

namespace VFrameworkComponents {
	public partial class TVAnalysisFilterPanel : UserControl {
		public TVLabel CaptionLabel = new TVLabel { Dock = DockStyle.Top, Height = 16 };
		public TVMemo CodesMemo = new TVMemo { Dock = DockStyle.Fill };
		private CompanyShort mCompany;
		private AnalysisCodeCategoryEnum mCategory;

		public TVAnalysisFilterPanel() {
			Controls.Add(CodesMemo);
			Controls.Add(CaptionLabel);
			ShowCaption();
		}

		public void SetCompanyShort(CompanyShort company) { mCompany = company; ShowCaption(); }
		public void SetAnalysisCodeCategory(AnalysisCodeCategoryEnum category) { mCategory = category; ShowCaption(); }

		/// <summary>Shows the account's preset codes, one "code=value" a line.</summary>
		public void SetAnalysisCodePresets(List<AnalysisCodePreset> presets) {
			CodesMemo.Text = presets == null ? "" : string.Join("\r\n", presets.Select(p => p.Code + "=" + p.Value));
		}

		/// <summary>The entered codes: the non-empty lines ("code=value").</summary>
		public List<string> GetAnalysisCodesStringList() {
			return CodesMemo.Lines.Select(l => l.Trim()).Where(l => l.Length > 0).ToList();
		}

		private void ShowCaption() {
			CaptionLabel.Text = "Analysis codes (" + (mCategory == AnalysisCodeCategoryEnum.CUSTOMER_ACCOUNT ? "customer account" : "vendor account")
				+ (mCompany == null ? "" : ", " + mCompany.Name) + ")";
		}
	}
}
