// Replacement of the NomledgerWrapper library for this module: a batch of receivable or payable transactions of a company (table batches);
// its count and total are computed from the transactions that name it (transactions.tsv: BatchId, Invoice, BaseTotal, Cancelled).
using System;
using System.Collections.Generic;
using System.Linq;
using BaseWrapper;
using Stubs;

namespace NomledgerWrapper {
	public partial class Batch : StoreObject {
		public Batch() { }
		public Batch(Batch other) : base(other == null ? null : other.Data) { }
		public Batch(Record row) : base(row) { }

		public static Batch GetBatch(string id) {
			Record row = Store.Get("batches", id);
			return row == null ? null : new Batch(row);
		}

		/// <summary>The company's batches the filter lets through, by number.</summary>
		public static List<Batch> GetBatches(string companyId, BatchFilter filter) {
			return Store.Where("batches", r => r.Get("CompanyId") == companyId).OrderBy(r => r.GetInt("Number"))
				.Select(r => new Batch(r)).Where(b => filter == null || filter.Matches(b)).ToList();
		}

		/// <summary>A new open batch of today (not yet saved).</summary>
		public static Batch Create(string companyId, bool receivable) {
			Batch batch = new Batch();
			batch.Data.Set("CompanyId", companyId);
			batch.Data.Set("Receivable", receivable);
			batch.Data.Set("Closed", false);
			batch.Data.Set("Date", Today);
			batch.Data.Set("UserId", "1");
			return batch;
		}

		public bool IsClosed { get { return Data.GetBool("Closed"); } set { Data.Set("Closed", value); } }
		public int GetNumber() { return Data.GetInt("Number"); }
		public string GetDescription() { return Data.Get("Description"); }
		public void SetDescription(string description) { Data.Set("Description", description); }
		public bool IsReceivable() { return Data.GetBool("Receivable"); }
		public string GetCompanyId() { return Data.Get("CompanyId"); }
		public VDate GetDate() { return GetVDate("Date"); }

		/// <summary>The batch's transactions, the cancelled ones only when cancelledToo.</summary>
		private IEnumerable<Record> Transactions(bool cancelledToo = false) {
			string id = Data.Id;
			return id == "" ? Enumerable.Empty<Record>() : Store.Where("transactions", r => r.Get("BatchId") == id && (cancelledToo || !r.GetBool("Cancelled")));
		}

		public int GetTransactionCount() { return Transactions().Count(); }
		/// <summary>Whether any transaction names the batch, cancelled or not.</summary>
		public bool HasTransactions() { return Transactions(true).Any(); }
		public VFixed GetTotal() { return new VFixed(Total(Transactions())); }
		/// <summary>The total of a batch's transactions in base currency, credit notes subtracted.</summary>
		public static decimal Total(IEnumerable<Record> transactions) { return transactions.Sum(r => (r.GetBool("Invoice") ? 1 : -1) * r.GetDecimal("BaseTotal")); }

		/// <summary>Stores the batch; a new one gets the next number of its company.</summary>
		public void Save() {
			if (Data.GetInt("Number") == 0) {
				string company = GetCompanyId();
				Data.Set("Number", Store.Where("batches", r => r.Get("CompanyId") == company).Select(r => r.GetInt("Number")).DefaultIfEmpty(0).Max() + 1);
			}
			Data = new Record(Store.Save("batches", Data));
		}

		/// <summary>Deletes the batch; one that still holds transactions, cancelled or not, is refused.</summary>
		public void Delete() {
			if (HasTransactions()) throw new VException("Batch", 1, "The batch " + GetNumber() + " still holds transactions and cannot be deleted.");
			Store.Delete("batches", Data.Id);
		}

		/// <summary>The batch list as the report engine would print it (PDT_BATCH): the batch, a line per transaction, count and total.</summary>
		public VPrintCallback Print(object exportFormat) {
			VPrintCallback callback = new VPrintCallback(PrintDocumentTypeEnum.PDT_BATCH.ToString(), Data.Id, new[] { "Batch: " + GetNumber() + " " + GetDescription() });
			foreach (Record row in Store.Where("transactions", r => r.Get("BatchId") == Data.Id && Data.Id != ""))
				callback.Lines.Add(string.Join("\t", row.Where(c => c.Value != "").Select(c => c.Key + "=" + c.Value.Replace("\n", " "))));
			callback.Lines.Add("Count: " + GetTransactionCount() + "\tTotal: " + Money(GetTotal().ToDecimal()));
			if (exportFormat != null) callback.Lines.Add("Format: " + exportFormat);
			return callback;
		}

		public override string ToString() { return GetNumber() + " " + GetDescription(); }
	}
}
