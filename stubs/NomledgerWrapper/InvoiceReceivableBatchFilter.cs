// Replacement of the NomledgerWrapper library for this module: the filter of the receivables' invoice batches.
namespace NomledgerWrapper {
	public partial class InvoiceReceivableBatchFilter : BatchFilter {
		public InvoiceReceivableBatchFilter() { IsReceivable = true; }
	}
}
