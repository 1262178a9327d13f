// Replacement of the NomledgerWrapper library for this module: the question whether a reference number is unique (the transactions answer it).
using System;
using BaseWrapper;

namespace NomledgerWrapper {
	public partial class ReferenceNumberUnique : IDisposable {
		public string ReferenceNumber { get; set; } = "";
		public TransactionTypeEnum TransactionType { get; set; }
		public string OidFinancialYear { get; set; } = "";
		/// <summary>Null when not part of the question (receivables).</summary>
		public VDate DocumentDate { get; set; }
		public string OidSupplier { get; set; } = "";

		public void SetReferenceNumber(VString referenceNumber) { ReferenceNumber = (string)referenceNumber ?? ""; }
		public void SetTransactionType(TransactionTypeEnum type) { TransactionType = type; }
		public void SetOidFinancialYear(ObjectID oid) { OidFinancialYear = (string)oid ?? ""; }
		public void SetDocumentDate(VDate date) { DocumentDate = new VDate(date); }
		public void SetOidSupplier(ObjectID oid) { OidSupplier = (string)oid ?? ""; }
		public void Dispose() { }
	}
}
