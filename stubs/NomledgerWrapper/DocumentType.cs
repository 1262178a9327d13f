// Replacement of the NomledgerWrapper library for this module: a document type of a company's receivables or payables (table documenttypes).
using System.Collections.Generic;
using System.Linq;
using Stubs;

namespace NomledgerWrapper {
	public partial class DocumentType : StoreObject {
		public DocumentType() { }
		public DocumentType(DocumentType other) : base(other == null ? null : other.Data) { }
		public DocumentType(Record row) : base(row) { }

		public static DocumentType GetDocumentType(string id) {
			Record row = Store.Get("documenttypes", id);
			return row == null ? null : new DocumentType(row);
		}

		public static List<DocumentType> GetDocumentTypes(string companyId, bool receivable) {
			return Store.Where("documenttypes", r => r.Get("CompanyId") == companyId && r.GetBool("Receivable") == receivable)
				.OrderBy(r => r.Get("Code")).Select(r => new DocumentType(r)).ToList();
		}

		public string GetCode() { return Data.Get("Code"); }
		public string GetDescription() { return Data.Get("Description"); }
		public bool IsReceivable() { return Data.GetBool("Receivable"); }
		public override string ToString() { return GetCode() + " - " + GetDescription(); }
	}
}
