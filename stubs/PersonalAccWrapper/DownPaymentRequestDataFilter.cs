// Replacement of the PersonalAccWrapper library for this module: which down-payment requests / open down-payment items a final invoice may settle.
using System;
using BaseWrapper;
using Stubs;

namespace PersonalAccWrapper {
	public partial class DownPaymentRequestDataFilter : IDisposable {
		internal string ProcessId = "", Currency = "", FinalInvoiceId = "", AccountId = "";

		public DownPaymentRequestDataFilter() { }
		public DownPaymentRequestDataFilter(DownPaymentRequestDataFilter o) { ProcessId = o.ProcessId; Currency = o.Currency; FinalInvoiceId = o.FinalInvoiceId; AccountId = o.AccountId; }

		public void SetProcessId(VString processId) { ProcessId = PaData.S(processId).Trim(); }
		public void SetOidEnteredCurrency(ObjectID currency) { Currency = PaData.S(currency); }
		public void SetOidFinalInvoice(ObjectID transaction) { FinalInvoiceId = PaData.S(transaction); }
		public void SetPersonalAccountShort(PersonalAccountShort account) { AccountId = account == null ? "" : account.R.Id; }

		/// <summary>Same account (none matches no account), same currency and order number when set; still open (a rest another final invoice
		/// left too), or settled by this final invoice.</summary>
		internal bool Matches(Record r, string settledByColumn) {
			if (AccountId.Length == 0 || r.Get("AccountId") != AccountId) return false;
			if (Currency.Length > 0 && r.Get("Currency") != Currency) return false;
			if (ProcessId.Length > 0 && !r.Get("ProcessId").Equals(ProcessId, StringComparison.OrdinalIgnoreCase)) return false;
			string settledBy = r.Get(settledByColumn);
			return r.GetDecimal("OpenAmount") != 0m || FinalInvoiceId.Length > 0 && settledBy == FinalInvoiceId;
		}

		public void Dispose() { }
	}
}
