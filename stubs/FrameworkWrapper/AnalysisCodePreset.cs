// Replacement of the FrameworkWrapper library for this module: a preset value of an analysis code for an account.
namespace FrameworkWrapper {
	public partial class AnalysisCodePreset {
		public string Code { get; set; } = "";
		public string Value { get; set; } = "";
	}
}
