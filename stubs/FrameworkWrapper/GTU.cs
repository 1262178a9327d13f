// Replacement of the FrameworkWrapper library for this module: the Polish JPK VAT goods and services groups (GTU 01-13) of a document.
namespace FrameworkWrapper {
	public partial class GTU {
		public bool IsGtu01 { get; set; }
		public bool IsGtu02 { get; set; }
		public bool IsGtu03 { get; set; }
		public bool IsGtu04 { get; set; }
		public bool IsGtu05 { get; set; }
		public bool IsGtu06 { get; set; }
		public bool IsGtu07 { get; set; }
		public bool IsGtu08 { get; set; }
		public bool IsGtu09 { get; set; }
		public bool IsGtu10 { get; set; }
		public bool IsGtu11 { get; set; }
		public bool IsGtu12 { get; set; }
		public bool IsGtu13 { get; set; }
	}
}
