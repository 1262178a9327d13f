// Replacement of the FrameworkWrapper library for this module: the Polish JPK VAT data of a document.
namespace FrameworkWrapper {
	public partial class JPKVAT {
		public FrameworkWrapper.DocumentTypeJPKVATEnum DocumentTypeJPKVAT { get; set; }
		public FrameworkWrapper.GTU GTU { get; set; } = new GTU();
		public bool IsTaxCorrection { get; set; }
		public FrameworkWrapper.IndicatorsJPKVAT IndicatorsJPKVAT { get; set; } = new IndicatorsJPKVAT();
	}
}
