// Replacement of the BaseWrapper library for this module: where a printout goes (the preview or the archive).
namespace BaseWrapper {
	public enum ReportExportFormatEnum {
		REF_PDF = 0,
		REF_ARCHIVE = 1,
	}
}
