// Replacement of the FrameworkWrapper library for this module: the Polish JPK VAT procedure indicators of a document.
namespace FrameworkWrapper {
	public partial class IndicatorsJPKVAT {
		public bool IsSW { get; set; }
		public bool IsEE { get; set; }
		public bool IsWstoee { get; set; }
		public bool IsTP { get; set; }
		public bool IsTTWNT { get; set; }
		public bool IsTTD { get; set; }
		public bool IsMRT { get; set; }
		public bool IsMRUZ { get; set; }
		public bool IsI42 { get; set; }
		public bool IsI63 { get; set; }
		public bool IsBSPV { get; set; }
		public bool IsBSPVDostava { get; set; }
		public bool IsBMPVProvicja { get; set; }
		public bool IsMPP { get; set; }
		public bool IsIed { get; set; }
	}
}
