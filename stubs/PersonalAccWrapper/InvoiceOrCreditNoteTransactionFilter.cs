// Replacement of the PersonalAccWrapper library for this module: the criteria of a transaction search; every criterion set really narrows the result.
using System;
using System.Linq;
using BaseWrapper;
using NomledgerWrapper;
using Stubs;

namespace PersonalAccWrapper {
	public partial class InvoiceOrCreditNoteTransactionFilter : IDisposable {
		private TransactionFilter mFilter = new TransactionFilter();
		private string mAccountId = "";
		private bool mCustomer = true;
		private VoucherTypeEnum mVoucherType = VoucherTypeEnum.ALL;

		public InvoiceOrCreditNoteTransactionFilter() { }
		public InvoiceOrCreditNoteTransactionFilter(InvoiceOrCreditNoteTransactionFilter o) {
			mFilter = o.mFilter; mAccountId = o.mAccountId; mCustomer = o.mCustomer; mVoucherType = o.mVoucherType;
		}

		public void SetTransactionFilter(TransactionFilter filter) { mFilter = filter ?? new TransactionFilter(); }
		public void SetPersonalAccountShort(PersonalAccountShort account) { mAccountId = account == null ? "" : account.R.Id; }
		public void ClearPersonalAccountShort() { mAccountId = ""; }
		public void SetIsCustomer(bool customer) { mCustomer = customer; }
		public void SetVoucherType(ref VoucherTypeEnum type) { mVoucherType = type; }

		private static bool Has(string value, string part) { return part.Length == 0 || value.IndexOf(part.Trim(), StringComparison.OrdinalIgnoreCase) >= 0; }
		private static bool In(DateTime? d, VDate from, VDate until) {
			DateTime? f = PaData.D(from), u = PaData.D(until);
			if (!f.HasValue && !u.HasValue) return true;
			return d.HasValue && (!f.HasValue || d >= f) && (!u.HasValue || d <= u);
		}
		private static string Name(object o) { return o == null ? "" : Convert.ToString(o).ToUpperInvariant().Replace(" ", "_"); }

		/// <summary>True when a transactions row meets every criterion.</summary>
		public bool Matches(Record r) {
			TransactionFilter f = mFilter;
			if (r.GetBool("Receivable") != mCustomer) return false;
			if (mAccountId.Length > 0 && r.Get("AccountId") != mAccountId) return false;
			bool invoice = r.GetBool("Invoice"), final = r.GetBool("FinalDownPayment");
			switch (mVoucherType) {
				case VoucherTypeEnum.INVOICE: if (!invoice || final) return false; break;
				case VoucherTypeEnum.CREDITNOTE: if (invoice || final) return false; break;
				case VoucherTypeEnum.FINAL_INVOICE: if (!invoice || !final) return false; break;
				case VoucherTypeEnum.FINAL_CREDITNOTE: if (invoice || !final) return false; break;
			}
			if (f.User != null && Convert.ToString(f.User) != r.Get("CreatorId")) return false;
			if (!In(r.GetDate("TransactionDate"), f.TransactionFromDate, f.TransactionUntilDate)) return false;
			if (!In(r.GetDate("DocumentDate"), f.DocumentFromDate, f.DocumentUntilDate)) return false;
			if (f.FinancialYear != null && !f.FinancialYear.IsNew() && r.Get("FinancialYearId") != f.FinancialYear.Id) return false;
			if (!Has(r.Get("ReferenceNumber"), f.ReferenceNumber) || !Has(r.Get("SequenceNumber"), f.SequenceNumber)
				|| !Has(r.Get("ProcessId"), f.ProcessId) || !Has(r.Get("Note"), f.Note) || !Has(r.Get("JournalNumber"), f.JournalNumber)) return false;
			decimal total = r.GetDecimal("Total");
			if (f.FromAmount != null && total < f.FromAmount.ToDecimal()) return false;
			if (f.ToAmount != null && total > f.ToAmount.ToDecimal()) return false;
			string state = Name(f.TransactionState);
			bool unfinished = r.GetBool("Unfinished"), journalized = r.GetBool("Journalized"), cancelled = r.GetBool("Cancelled");
			if (state.Contains("UNFINISHED") || state.Contains("NOT_FINISHED")) { if (!unfinished) return false; }
			else if (state.Contains("FINISHED")) { if (unfinished) return false; }
			else if (state.Contains("NOT_JOURNALIZED") || state.Contains("NOTJOURNALIZED")) { if (journalized) return false; }
			else if (state.Contains("JOURNALIZED")) { if (!journalized) return false; }
			else if (state.Contains("CANCEL")) { if (!cancelled) return false; }
			string costcenter = Name(f.TransactionCostcenter);
			if (f.Description.Length > 0 || costcenter.Contains("WITH")) {
				var lines = Store.Where("transactionentries", e => e.Get("TransactionId") == r.Id).ToList();
				if (f.Description.Length > 0 && !lines.Any(e => Has(e.Get("Description"), f.Description))) return false;
				bool withCostcenter = lines.Any(e => e.Get("Costcenter").Length > 0);
				if (costcenter.Contains("WITHOUT") ? withCostcenter : costcenter.Contains("WITH") && !withCostcenter) return false;
			}
			return true;
		}

		public void Dispose() { }
	}
}
