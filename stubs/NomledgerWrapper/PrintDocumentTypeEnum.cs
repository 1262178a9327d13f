// Replacement of the NomledgerWrapper library for this module: what a transaction print produces (internal document, batch list, postings).
namespace NomledgerWrapper {
	public enum PrintDocumentTypeEnum {
		PDT_INTERN = 0,
		PDT_BATCH = 1,
		PDT_POSTINGS = 2,
	}
}
