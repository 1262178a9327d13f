// Replacement of the NomledgerWrapper library for this module: which batches a batch list shows (ledger side, closed ones or not).
using System;

namespace NomledgerWrapper {
	public partial class BatchFilter : IDisposable {
		public BatchFilter() { ShowClosed = true; }
		public BatchFilter(BatchFilter other) { IsReceivable = other.IsReceivable; ShowClosed = other.ShowClosed; }

		/// <summary>Receivables (customer invoices) or payables (supplier invoices).</summary>
		public bool IsReceivable { get; set; }
		public bool ShowClosed { get; set; }

		public bool Matches(Batch batch) { return batch.IsReceivable() == IsReceivable && (ShowClosed || !batch.IsClosed); }
		public void Dispose() { }
	}
}
