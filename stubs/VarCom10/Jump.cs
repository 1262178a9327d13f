// Replacement of the VarCom10 library for this module: jumps into other programs. Stand-in: the barcode label a jump
// would print is written to the print folder, and the program says where.
namespace VarCom10 {
	public partial class Jump {
		public static void PrintBarcode(string sequenceNumber) {
			string file = new BaseWrapper.VPrintCallback("Barcode", sequenceNumber, new[] { "Sequence number: " + (sequenceNumber ?? "") }).Print(BaseWrapper.ReportExportFormatEnum.REF_PDF);
			VPrintHelper.Announce("Barcode printed to " + file);
		}
	}
}
