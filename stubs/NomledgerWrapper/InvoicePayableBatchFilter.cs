// Replacement of the NomledgerWrapper library for this module: the filter of the payables' invoice batches.
namespace NomledgerWrapper {
	public partial class InvoicePayableBatchFilter : BatchFilter {
		public InvoicePayableBatchFilter() { IsReceivable = false; }
	}
}
