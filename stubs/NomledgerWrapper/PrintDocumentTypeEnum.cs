// Replacement of the NomledgerWrapper library for this module: what a transaction print produces (internal document, batch list, postings).
namespace NomledgerWrapper {
	/// <summary>The posting documents are the default (0): what a state prints before a print type is chosen.</summary>
	public enum PrintDocumentTypeEnum {
		PDT_POSTINGS = 0,
		PDT_BATCH = 1,
		PDT_INTERN = 2,
	}
}
