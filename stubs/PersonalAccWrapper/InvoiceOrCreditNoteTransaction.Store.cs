// Replacement of the PersonalAccWrapper library for this module: saving, deleting, cancelling and fetching invoices and credit notes.
using System;
using System.Collections.Generic;
using System.Linq;
using BaseWrapper;
using FrameworkWrapper;
using NomledgerWrapper;
using Stubs;
using VNLAccountOpenItem;

namespace PersonalAccWrapper {
	public partial class InvoiceOrCreditNoteTransaction {
		/// <summary>Stores the transaction in its batch: a new one gets an id and its creator, a finished one without a number gets the
		/// next number of its series; its split lines and open items (none while unfinished) are written anew, settled down payments reduced.</summary>
		public void Save() {
			// A stored one deleted meanwhile (in another list) is not stored again.
			if (!IsNew() && Store.Get("transactions", R.Id) == null) throw PaData.Error("Transaction", 404);
			Record batch = Store.Get("batches", GetOidBatch());
			if (batch == null) throw PaData.Error("Batch", 1);
			if (batch.GetBool("Closed")) throw PaData.Error("Batch", 2);
			if (IsCancelled()) throw PaData.Error("Transaction", 417);
			// The transaction date must lie in the transaction's financial year, and that year be open.
			FinancialYear year = FinancialYear.GetFinancialYear(GetOidFinancialYear());
			VDate date = GetTransactionDate();
			if (year == null || date == null || !year.Contains(date) || year.IsClosed()) throw PaData.Error("Transaction", 402);
			// A number the series already holds (typed into an open series) is refused.
			string number = R.Get("SequenceNumber");
			if (number.Length > 0 && SequenceNoMapping.IsUsed(R.Get("DocumentTypeId"), R.Get("FinancialYearId"), number, R.Id))
				throw VExceptionMgr.GetException("Transaction", 331, number);
			if (IsNew()) {
				R.Id = Store.NewId("transactions");
				R.Set("CreatorId", Priravio.Instance().GetUserID());
			}
			R.Set("CompanyId", batch.Get("CompanyId"));
			R.Set("Receivable", batch.GetBool("Receivable"));
			R.Set("AccountId", Entry.Account.R.Id);
			if (!IsUnfinished() && R.Get("SequenceNumber").Length == 0)
				R.Set("SequenceNumber", SequenceNoMapping.TakeNextSequenceNumber(FinancialYear.GetFinancialYear(GetOidFinancialYear()),
					DocumentType.GetDocumentType(R.Get("DocumentTypeId")), GetCategory(), GetTransactionDate()));
			PersonalAccountEntryOpenItem oi = Entry.OpenItem ?? new PersonalAccountEntryOpenItem();
			OpenItemData first = oi.GetFirstOpenItem();
			R.Set("Invoice", oi.Invoice);
			R.Set("DueDate", oi.DueDate);
			R.Set("TermOfPaymentId", oi.OidTermOfPayment);
			R.Set("InstalmentTermOfPaymentId", oi.OidInstalmentTermOfPayment);
			R.Set("PaymentType", oi.PaymentType);
			R.Set("DiscountType", oi.DiscountType);
			R.Set("BankAddressId", first.HasBankAddress ? first.BankAddress.Id : "");
			(oi.OneOffAddress ?? new PersonalAccountAddress()).ToRecord(R, "OneOff");
			R.Set("EsrNumber", oi.Supplier?.EsrPayment?.ESRNumber);
			R.Set("EsrUserNumber", oi.Supplier?.EsrPayment?.UserNumber);
			R.Set("OcrB", oi.OcrB);
			R.Set("Currency", Rate == null ? "" : Rate.GetCurrency().Code);
			R.Set("Rate", Rate == null ? 1m : Rate.GetConversionRate().GetRate().ToDecimal());
			R.Set("RateInverse", Rate != null && Rate.GetConversionRate().IsInverseRate());
			R.Set("BaseTotal", BaseTotal());
			R.Set("FixTaxCode", FixTaxCodes == null || FixTaxCodes.Count == 0 ? "" : FixTaxCodes[0]);
			R.Set("FinalDownPayment", FinalDownPayments != null);
			R.Set("CorrectionDocumentId", Correction?.OidInvoiceOrCreditNote);
			R.Set("JpkVat", JpkText(Jpk));
			List<string> accounts = Entries.Where(e => e.GetPAEntry() == 0).Select(e => e.GetAccount().GetCode()).Where(c => c.Length > 0).Distinct().ToList();
			R.Set("ContraAccount", accounts.Count == 0 ? "" : accounts.Count == 1 ? accounts[0] : "DIVERSE");
			Entry.Line = ControlLine();
			R = new Record(Store.Save("transactions", R));

			// A final invoice's down-payment lines (kept apart by the split) are stored with it as Kind D; saved again
			// without new ones, it keeps those it has.
			List<NominalLedgerEntry> downPayments = (FinalDownPayments ?? new List<DownPaymentData>())
				.SelectMany(f => new[] { f.GetPAEntry() }.Concat(f.GetNominalLedgerEntries()).Concat(f.GetNominalLedgerTaxEntries())).ToList();
			bool keepDownPayments = FinalDownPayments != null && downPayments.Count == 0;
			Store.Table("transactionentries").RemoveAll(e => e.Get("TransactionId") == R.Id && !(keepDownPayments && e.Get("Kind") == "D"));
			int pos = 0;
			foreach (Tuple<NominalLedgerEntry, string> line in Entries.Where(e => !e.IsDownPayment()).Select(e => Tuple.Create(e, "E"))
				.Concat(TaxEntries.Where(e => !e.IsDownPayment()).Select(e => Tuple.Create(e, "T"))).Concat(downPayments.Select(e => Tuple.Create(e, "D")))) {
				Record row = new Record(line.Item1.Data);
				row.Id = "";
				row.Set("TransactionId", R.Id);
				row.Set("Kind", line.Item2);
				row.Set("Pos", pos++);
				Store.Save("transactionentries", row);
			}
			// Its lines are now those it has when loaded again: the down-payment lines too.
			Entries = Entries.Where(e => !e.IsDownPayment()).Concat(Store.Where("transactionentries", e => e.Get("TransactionId") == R.Id && e.Get("Kind") == "D")
				.OrderBy(e => e.GetInt("Pos")).Select(e => new NominalLedgerEntry(e))).ToList();
			// Settled first: what the down payments paid already comes off the final invoice's open items.
			if (!IsUnfinished() && !R.GetBool("Settled")) {
				SettleDownPayments();
				R.Set("Settled", true);
				R = new Record(Store.Save("transactions", R));
			}
			WriteOpenItems(oi);
			if (Entry.OpenItem != null) Entry.OpenItem.Id = OpenItems().Select(o => o.Id).FirstOrDefault() ?? R.Id;
			sKept[R.Id] = new InvoiceOrCreditNoteTransaction(this);
		}

		/// <summary>The open items of this transaction (not the down-payment items it settles).</summary>
		private List<Record> OpenItems() { return Store.Where("openitems", o => o.Get("TransactionId") == R.Id && R.Id.Length > 0).ToList(); }
		private static bool IsAllocated(Record o) { return o.GetBool("Allocated") || o.GetDecimal("OpenAmount") != o.GetDecimal("Amount"); }
		private bool HasAllocations() { return OpenItems().Concat(NLOpenItem.GetTransactionItems(R.Id)).Any(IsAllocated); }

		/// <summary>One open item per instalment (or one for the total), signed: invoices positive, credit notes negative.</summary>
		private void WriteOpenItems(PersonalAccountEntryOpenItem oi) {
			List<Record> old = OpenItems();
			if (old.Any(IsAllocated)) return;
			foreach (Record o in old) Store.Delete("openitems", o.Id);
			if (IsUnfinished()) return;
			decimal total = R.GetDecimal("Total"), baseTotal = R.GetDecimal("BaseTotal");
			List<OpenItemData> items = oi.Items.Count > 1 ? oi.Items : new List<OpenItemData> { new OpenItemData { Amount = total, DueDate = oi.DueDate ?? DateTime.MinValue } };
			int sign = oi.Invoice ? 1 : -1;
			// An instalment without a due date of its own falls due the instalment term's days after the one before.
			Record instalmentTerm = Store.Get("termsofpayment", oi.OidInstalmentTermOfPayment);
			int step = instalmentTerm == null ? 0 : instalmentTerm.GetInt("InstalmentDays");
			// The down payments this final invoice settled were paid already: their amount is not owed again (first items first).
			decimal settled = SettledLines().Sum(e => e.GetDecimal("Debit") + e.GetDecimal("Credit"));
			decimal amounts = 0m, baseAmounts = 0m;
			foreach (OpenItemData item in items) {
				Record o = new Record();
				decimal paid = Math.Min(settled, Math.Abs(item.Amount));
				settled -= paid;
				decimal amount = sign * (item.Amount - Math.Sign(item.Amount) * paid), baseAmount = total == 0m ? 0m : Math.Round(amount * baseTotal / total, 2);
				// The last item takes the rest of the base: together the items make the base of their amounts, not a rounding cent less or more.
				amounts += amount;
				if (total != 0m && item == items[items.Count - 1]) baseAmount = Math.Round(amounts * baseTotal / total, 2) - baseAmounts;
				baseAmounts += baseAmount;
				o.Set("CompanyId", R.Get("CompanyId")); o.Set("AccountId", R.Get("AccountId")); o.Set("TransactionId", R.Id);
				o.Set("ReferenceNumber", R.Get("ReferenceNumber")); o.Set("DocumentDate", R.GetDate("DocumentDate"));
				o.Set("DueDate", PaData.D(item.DueDate) ?? oi.DueDate?.AddDays(step * items.IndexOf(item))); o.Set("Currency", R.Get("Currency").Length > 0 ? R.Get("Currency") : PaData.BaseCurrency(R.Get("CompanyId")));
				o.Set("Amount", amount); o.Set("OpenAmount", amount); o.Set("BaseAmount", baseAmount); o.Set("BaseOpenAmount", baseAmount);
				o.Set("ProcessId", R.Get("ProcessId")); o.Set("DownPayment", false);
				Store.Save("openitems", o);
			}
		}

		/// <summary>The customer's or supplier's lines of the down payments this final invoice settled: each names the item and the amount settled.</summary>
		private List<Record> SettledLines() {
			return Store.Where("transactionentries", e => R.Id.Length > 0 && e.Get("TransactionId") == R.Id && e.Get("Kind") == "D" && e.GetInt("PAEntry") == 1).ToList();
		}

		/// <summary>Reduces the settled down-payment open items and requests of a final invoice by their settlement amounts.</summary>
		private void SettleDownPayments() {
			foreach (DownPaymentOpenItemData d in (FinalDownPayments ?? new List<DownPaymentData>()).SelectMany(f => f.Items)) {
				Record o = Store.Get("openitems", d.ObjectID);
				if (o == null) continue;
				AddToOpenAmount(o, -d.SettlementAmount);
				o.Set("SettledBy", R.Id);
			}
			foreach (DownPaymentRequestData d in DownPaymentRequests ?? new List<DownPaymentRequestData>()) {
				Record q = Store.Get("downpaymentrequests", d.R.Id);
				if (q == null) continue;
				q.Set("OpenAmount", q.GetDecimal("OpenAmount") - d.R.GetDecimal("SettlementAmount"));
				q.Set("FinalInvoiceId", R.Id);
			}
		}

		/// <summary>Adds to a down-payment open item's open amount, and to its base open amount at the item's own rate.</summary>
		private static void AddToOpenAmount(Record o, decimal amount) {
			decimal rate = o.GetDecimal("Amount") == 0m ? 1m : o.GetDecimal("BaseAmount") / o.GetDecimal("Amount");
			o.Set("OpenAmount", o.GetDecimal("OpenAmount") + amount);
			o.Set("BaseOpenAmount", Math.Round(o.GetDecimal("OpenAmount") * rate, 2));
		}

		/// <summary>Undoes SettleDownPayments: what this final invoice settled of the down-payment open items is open again, and its requests.</summary>
		private void ReleaseDownPayments() {
			foreach (Record e in SettledLines()) {
				Record o = Store.Get("openitems", e.Get("DownPaymentItemId"));
				if (o == null) continue;
				AddToOpenAmount(o, Math.Sign(o.GetDecimal("Amount")) * (e.GetDecimal("Debit") + e.GetDecimal("Credit")));
				if (o.Get("SettledBy") == R.Id) o.Set("SettledBy", "");
			}
			foreach (Record q in Store.Where("downpaymentrequests", q => q.Get("FinalInvoiceId") == R.Id)) {
				q.Set("OpenAmount", q.GetDecimal("OriginalAmount"));
				q.Set("FinalInvoiceId", "");
			}
		}

		public void Delete() { Remove(false, null, ""); }
		/// <summary>Deletes, or cancels at the date when one is given (for a journalized transaction); allocations stop it.</summary>
		public void Delete(VDate cancelDate, ObjectID financialYearOid) { Remove(false, PaData.D(cancelDate), PaData.S(financialYearOid)); }
		/// <summary>Like Delete, but resets the allocations of its open items and ledger items first.</summary>
		public void DeleteWithResetAllocation(VDate date, ObjectID financialYearOid) { Remove(true, PaData.D(date), PaData.S(financialYearOid)); }

		private void Remove(bool resetAllocation, DateTime? cancelDate, string financialYearId) {
			if (IsNew()) return;
			List<Record> items = OpenItems();
			if (!resetAllocation && HasAllocations()) throw PaData.Error("Transaction", 326);
			if (cancelDate.HasValue) { CancelAt(cancelDate.Value, financialYearId); return; }
			if (IsJournalized()) throw PaData.Error("Transaction", 416);
			NLOpenItem.ResetAllocations(R.Id);
			ReleaseDownPayments();
			foreach (Record o in items) Store.Delete("openitems", o.Id);
			foreach (Record o in NLOpenItem.GetTransactionItems(R.Id)) Store.Delete("nlopenitems", o.Id);
			Store.Table("transactionentries").RemoveAll(e => e.Get("TransactionId") == R.Id);
			Store.Delete("transactions", R.Id);
			sKept.Remove(R.Id);
			R.Id = "";
		}

		/// <summary>Cancels (reverses) the transaction at a date of an open financial year: it is marked cancelled, the allocations of its
		/// ledger items are undone, its open items are closed and the down payments it settled are open again.</summary>
		private void CancelAt(DateTime date, string financialYearId) {
			if (IsCancelled()) throw PaData.Error("Transaction", 417);
			FinancialYear year = FinancialYear.GetFinancialYear(financialYearId);
			if (year == null || !year.Contains(new VDate(date)) || year.IsClosed()) throw PaData.Error("Transaction", 418);
			NLOpenItem.ResetAllocations(R.Id);
			foreach (Record o in OpenItems()) { o.Set("OpenAmount", 0m); o.Set("BaseOpenAmount", 0m); o.Set("Allocated", false); }
			foreach (Record o in NLOpenItem.GetTransactionItems(R.Id)) o.Set("OpenAmount", 0m);
			ReleaseDownPayments();
			R.Set("Cancelled", true);
			R.Set("CancelDate", date);
			R.Set("CancelFinancialYearId", financialYearId);
			R = new Record(Store.Save("transactions", R));
			if (sKept.ContainsKey(R.Id)) sKept[R.Id].R = new Record(R);
		}

		/// <summary>Cancels the transaction at the cancel data's date (allocations stop it); with repost, a new unfinished copy of it is put into its batch.</summary>
		public void Repost(CancelData cancelData, bool repost) {
			if (HasAllocations()) throw PaData.Error("Transaction", 326);
			VDate date = cancelData.GetDate();
			CancelAt(PaData.D(date) ?? DateTime.Today, PaData.S(cancelData.GetOidFinancialYear()));
			if (!repost) return;
			InvoiceOrCreditNoteTransaction copy = new InvoiceOrCreditNoteTransaction(this);
			foreach (string c in new[] { "Id", "Cancelled", "CancelDate", "CancelFinancialYearId", "SequenceNumber", "Journalized", "JournalNumber", "Settled" }) copy.R.Set(c, "");
			copy.SetUnfinished(true);
			copy.Save();
		}

		/// <summary>Throws a VException (Transaction 330) when another transaction of the same ledger and financial year (and, for payables,
		/// the same supplier) already has the reference number.</summary>
		public static void IsReferenceNumberUnique(ReferenceNumberUnique check) {
			string reference = check.ReferenceNumber ?? "";
			if (reference.Length == 0) return;
			bool receivable = check.TransactionType == TransactionTypeEnum.TRANSTYPE_AREDINVNO;
			string year = check.OidFinancialYear ?? "", supplier = check.OidSupplier ?? "";
			bool taken = Store.Where("transactions", r => r.Get("ReferenceNumber").Equals(reference, StringComparison.OrdinalIgnoreCase)
				&& r.GetBool("Receivable") == receivable && !r.GetBool("Cancelled")
				&& (year.Length == 0 || r.Get("FinancialYearId") == year)
				&& (receivable || supplier.Length == 0 || r.Get("AccountId") == supplier)).Any();
			if (taken) throw VExceptionMgr.GetException("Transaction", 330, reference);
		}

		// ---- lists
		/// <summary>The transactions of a batch with the batch's count and total.</summary>
		public static InvoiceOrCreditNoteTransactionWithBatchTotalsCallback GetBatchTransactions(Batch batch, bool receivable) {
			return BatchTransactions(batch == null ? "" : batch.Id, receivable);
		}
		/// <summary>The transactions of the batch of a transaction.</summary>
		public static InvoiceOrCreditNoteTransactionWithBatchTotalsCallback GetBatchTransactions(InvoiceOrCreditNoteTransaction transaction, bool receivable) {
			return BatchTransactions(transaction == null ? "" : transaction.GetOidBatch(), receivable);
		}

		private static InvoiceOrCreditNoteTransactionWithBatchTotalsCallback BatchTransactions(string batchId, bool receivable) {
			List<Record> rows = Store.Where("transactions", r => batchId.Length > 0 && r.Get("BatchId") == batchId && r.GetBool("Receivable") == receivable).ToList();
			int count;
			decimal total;
			BatchFigures(rows, out count, out total);
			return new InvoiceOrCreditNoteTransactionWithBatchTotalsCallback(rows, r => new InvoiceOrCreditNoteTransactionWithBatchTotals(FromRecord(r), count, total));
		}

		/// <summary>The count and total of a batch's transactions (base currency, credit notes negative, cancelled ones left out).</summary>
		internal static void BatchFigures(List<Record> rows, out int count, out decimal total) {
			List<Record> counted = rows.Where(r => !r.GetBool("Cancelled")).ToList();
			count = counted.Count;
			total = Batch.Total(counted);
		}

		/// <summary>The company's transactions the filter selects, in the order they were stored.</summary>
		public static InvoiceOrCreditNoteTransactionCallback GetInvoiceOrCreditNoteTransactions(CompanyShort company, InvoiceOrCreditNoteTransactionFilter filter) {
			string companyId = PaData.CompanyId(company);
			List<Record> rows = Store.Where("transactions", r => r.Get("CompanyId") == companyId && filter.Matches(r)).ToList();
			return new InvoiceOrCreditNoteTransactionCallback(rows, FromRecord);
		}
	}
}
