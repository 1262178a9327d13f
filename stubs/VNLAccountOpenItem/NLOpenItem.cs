// Replacement of the VNLAccountOpenItem library for this module: the open items of a nominal account that is kept by open items
// (the company's intermediate account of its finance setup). Table nlopenitems (Id, CompanyId, AccountId, TransactionId, Date,
// ReferenceNumber, Description, Amount in the base currency: debit positive, credit negative, OpenAmount); an allocation closes open items against each
// other, table nlallocations (Id, CompanyId, AccountId, Date, Items: "id=amount;...", Adjustment, Description). The items start from stubs/data/nlopenitems.tsv, the allocations empty.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using NomledgerWrapper;
using Stubs;

namespace VNLAccountOpenItem {
	public class NLOpenItem {
		public readonly Record R;
		public NLOpenItem(Record row) { R = row; }

		public string Id { get { return R.Id; } }
		public decimal Amount { get { return R.GetDecimal("Amount"); } }
		public decimal OpenAmount { get { return R.GetDecimal("OpenAmount"); } }
		public bool IsDebit { get { return Amount >= 0m; } }

		/// <summary>The account of the company kept by open items (null when it has none).</summary>
		public static NominalLedgerItemMedium GetOpenItemAccount(string companyId) {
			return FinanceSetup.GetFinanceSetup(companyId)?.GetIntermediateAccountForDownPaymentRequest();
		}

		public static List<NLOpenItem> GetOpenItems(string accountId) {
			return Store.Where("nlopenitems", r => r.Get("AccountId") == accountId && r.GetDecimal("OpenAmount") != 0m)
				.OrderBy(r => r.GetDate("Date")).Select(r => new NLOpenItem(r)).ToList();
		}

		/// <summary>The open-item account the transaction's lines book on, when it has open items; else null.</summary>
		public static NominalLedgerItemMedium GetAllocationAccount(ITransaction transaction) {
			if (transaction == null || transaction.IsNew()) return null;
			NominalLedgerItemMedium account = GetOpenItemAccount(transaction.GetCompanyId());
			if (account == null || !transaction.GetNominalLedgerEntries().Any(e => e.Data.Get("AccountId") == account.Id)) return null;
			return GetOpenItems(account.Id).Count > 0 ? account : null;
		}

		/// <summary>The items the transaction's lines wrote on the open-item account.</summary>
		public static List<Record> GetTransactionItems(string transactionId) {
			return Store.Where("nlopenitems", r => r.Get("TransactionId") == transactionId).ToList();
		}

		/// <summary>Writes the open items of a saved transaction's lines on the open-item account; items already allocated stay.</summary>
		public static void AddOpenItems(ITransaction transaction) {
			NominalLedgerItemMedium account = GetOpenItemAccount(transaction.GetCompanyId());
			string id = transaction.GetObjectID();
			List<Record> old = GetTransactionItems(id);
			if (account == null || old.Any(r => r.GetDecimal("OpenAmount") != r.GetDecimal("Amount"))) return;
			foreach (Record r in old) Store.Delete("nlopenitems", r.Id);
			foreach (NominalLedgerEntry e in transaction.GetNominalLedgerEntries().Where(e => e.Data.Get("AccountId") == account.Id)) {
				decimal amount = e.GetBaseDebit().ToDecimal() - e.GetBaseCredit().ToDecimal();
				if (amount == 0m) continue;
				Record row = new Record();
				row.Set("CompanyId", transaction.GetCompanyId());
				row.Set("AccountId", account.Id);
				row.Set("TransactionId", id);
				row.Set("Date", transaction.GetTransactionDate().ToDateTime());
				row.Set("ReferenceNumber", transaction.GetReferenceNumber().ToString());
				row.Set("Description", e.GetDescription());
				row.Set("Amount", amount);
				row.Set("OpenAmount", amount);
				Store.Save("nlopenitems", row);
			}
		}

		/// <summary>Closes the items against each other; a difference is booked as adjustment. Returns the allocation.</summary>
		public static Record Allocate(List<NLOpenItem> items, string description) {
			Record allocation = new Record();
			allocation.Set("CompanyId", items[0].R.Get("CompanyId"));
			allocation.Set("AccountId", items[0].R.Get("AccountId"));
			allocation.Set("Date", DateTime.Today);
			allocation.Set("Items", string.Join(";", items.Select(i => i.Id + "=" + i.OpenAmount.ToString(CultureInfo.InvariantCulture))));
			allocation.Set("Adjustment", -items.Sum(i => i.OpenAmount));
			allocation.Set("Description", description);
			foreach (NLOpenItem item in items) {
				item.R.Set("OpenAmount", 0m);
				Store.Save("nlopenitems", item.R);
			}
			return Store.Save("nlallocations", allocation);
		}

		/// <summary>Undoes the allocations that hold an item of the transaction: their items are open again by the allocated amounts.</summary>
		public static void ResetAllocations(string transactionId) {
			HashSet<string> ids = new HashSet<string>(GetTransactionItems(transactionId).Select(r => r.Id));
			foreach (Record allocation in Store.Where("nlallocations", a => Parts(a).Any(p => ids.Contains(p[0]))).ToList()) {
				foreach (string[] pair in Parts(allocation)) {
					Record item = Store.Get("nlopenitems", pair[0]);
					item?.Set("OpenAmount", item.GetDecimal("OpenAmount") + decimal.Parse(pair[1], CultureInfo.InvariantCulture));
				}
				Store.Delete("nlallocations", allocation.Id);
			}
		}

		/// <summary>The items of an allocation: id and allocated amount.</summary>
		private static IEnumerable<string[]> Parts(Record allocation) {
			return allocation.Get("Items").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Select(part => part.Split('='));
		}

		/// <summary>The lines a detail page shows of an allocation.</summary>
		public static List<string> Describe(Record allocation) {
			List<string> lines = new List<string> { "Allocation " + allocation.Id + " of " + allocation.GetDate("Date")?.ToString("dd.MM.yyyy"),
				"Account: " + (NominalLedgerItemMedium.Get(allocation.Get("AccountId"))?.ToString() ?? "") };
			foreach (string[] pair in Parts(allocation)) {
				Record item = Store.Get("nlopenitems", pair[0]);
				lines.Add("Item " + (item == null ? pair[0] : item.Get("ReferenceNumber") + " " + item.Get("Description")) + ": " + pair[1]);
			}
			lines.Add("Adjustment: " + allocation.GetDecimal("Adjustment").ToString("0.00", CultureInfo.InvariantCulture) + " " + allocation.Get("Description"));
			return lines;
		}

		public List<string> Describe() {
			return new List<string> { (IsDebit ? "Debit" : "Credit") + " open item " + R.Get("ReferenceNumber"), "Date: " + R.GetDate("Date")?.ToString("dd.MM.yyyy"),
				"Description: " + R.Get("Description"), "Transaction: " + R.Get("TransactionId"),
				"Amount: " + Amount.ToString("0.00", CultureInfo.InvariantCulture), "Open: " + OpenAmount.ToString("0.00", CultureInfo.InvariantCulture) };
		}
	}
}
