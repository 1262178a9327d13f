// Replacement of the NomledgerWrapper library for this module: the nominal ledger part of a transaction (number, document type, tax side)
// and its printout through the report-engine stand-in (a VPrintCallback the print helper writes to the print folder).
using System;
using System.Collections.Generic;
using System.Linq;
using BaseWrapper;
using Stubs;

namespace NomledgerWrapper {
	public partial class NominalTransactionBase : StoreObject {
		/// <summary>The transaction's nominal ledger lines, printed with PDT_POSTINGS.</summary>
		public List<NominalLedgerEntry> Entries = new List<NominalLedgerEntry>();

		public NominalTransactionBase() { }
		public NominalTransactionBase(NominalTransactionBase other) : base(other == null ? null : other.Data) {
			if (other != null) Entries = other.Entries.Select(e => new NominalLedgerEntry(e)).ToList();
		}
		public NominalTransactionBase(Record row) : base(row) { }

		public NativeString GetSequenceNumber() { return new NativeString(Data.Get("SequenceNumber")); }
		public void SetSequenceNumber(VString number) { Data.Set("SequenceNumber", (string)number); }
		public string GetOidDocumentType() { return Data.Get("DocumentTypeId"); }
		public DocumentType GetDocumentType() { return DocumentType.GetDocumentType(GetOidDocumentType()) ?? new DocumentType(); }
		public void SetDocumentType(DocumentType documentType) { Data.Set("DocumentTypeId", documentType == null ? "" : documentType.Id); }
		public void ClearDocumentType() { Data.Set("DocumentTypeId", ""); }
		public bool IsInputTax() { return Data.GetBool("InputTax"); }
		public void SetInputTax(bool inputTax) { Data.Set("InputTax", inputTax); }
		public ObjectID GetOidTaxRegister() { return new ObjectID(Data.Get("TaxRegisterId")); }
		public void SetOidTaxRegister(ObjectID oid) { Data.Set("TaxRegisterId", (string)oid); }
		public bool IsCostingAlreadyPosted() { return Data.GetBool("CostingAlreadyPosted"); }
		public void SetCostingAlreadyPosted(bool posted) { Data.Set("CostingAlreadyPosted", posted); }
		public bool IsUnfinished() { return Data.GetBool("Unfinished"); }
		public void SetUnfinished(bool unfinished) { Data.Set("Unfinished", unfinished); }

		/// <summary>What the report engine would print: the print type names the document, the lines hold the transaction's data
		/// (its lines for PDT_POSTINGS, every transaction of its batch for PDT_BATCH).</summary>
		public VPrintCallback Print(PrintDocumentTypeEnum type, object exportFormat) {
			if (type == PrintDocumentTypeEnum.PDT_BATCH) return (Batch.GetBatch(Data.Get("BatchId")) ?? new Batch()).Print(exportFormat);
			VPrintCallback callback = new VPrintCallback(type.ToString(), Data.Id, new[] { "Document type: " + GetDocumentType().GetCode() });
			foreach (KeyValuePair<string, string> column in Data)
				if (column.Value != "") callback.Lines.Add(column.Key + ": " + column.Value.Replace("\n", " "));
			if (type == PrintDocumentTypeEnum.PDT_POSTINGS)
				foreach (NominalLedgerEntry entry in Entries) callback.Lines.Add("Posting: " + entry);
			if (exportFormat != null) callback.Lines.Add("Format: " + exportFormat);
			return callback;
		}
	}
}
