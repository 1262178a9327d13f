// Replacement of the PersonalAccWrapper library for this module: an invoice or credit note of the receivables or payables
// ledger (transactions table; its split lines in transactionentries, its open items in openitems). It is the business object of the
// VNLAccountOpenItem base states; every member of that interface is one of the transaction's own.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using BaseWrapper;
using FrameworkWrapper;
using NomledgerWrapper;
using Stubs;

namespace PersonalAccWrapper {
	/// <summary>Columns: Id, CompanyId, BatchId, Receivable, AccountId, FinancialYearId, TransactionDate, DocumentDate, ValueDate, TaxDate,
	/// DeliveryDate, DateOfReceipt, ReferenceNumber, SequenceNumber, ProcessId (order number), Note, KsefNumber, KsefNumberType, NoNetBalance,
	/// Currency (empty = base), Rate, RateInverse, Total (entered currency), BaseTotal, Unfinished, Journalized, JournalNumber, Cancelled,
	/// CancelDate, CreatorId, ContraAccount, DocumentTypeId, InputTax, TaxRegisterId, CostingAlreadyPosted, FixTaxCode, Invoice, DueDate,
	/// TermOfPaymentId, InstalmentTermOfPaymentId, PaymentType, DiscountType, FinalDownPayment, IsEInvoice, EInvoiceFileName,
	/// IsCorrectionDocument, CorrectionDocumentId, BankAddressId, EsrNumber, EsrUserNumber, OcrB (a slip's coding line), JpkVat (JPK VAT markers).</summary>
	public partial class InvoiceOrCreditNoteTransaction : IDisposable, VNLAccountOpenItem.ITransactionBo<InvoiceOrCreditNoteTransaction> {
		internal Record R = new Record();
		internal PersonalAccountEntry Entry = new PersonalAccountEntry();
		internal List<NominalLedgerEntry> Entries = new List<NominalLedgerEntry>(), TaxEntries = new List<NominalLedgerEntry>();
		internal ForeignCurrencyRate Rate;
		internal ConversionRate TaxConversion;
		internal JPKVAT Jpk;
		internal PuraIvaTo Correction;
		internal List<string> FixTaxCodes;
		internal List<DownPaymentData> FinalDownPayments;
		internal List<DownPaymentRequestData> DownPaymentRequests;

		/// <summary>The full objects of the transactions saved in this run (the table keeps their plain columns).</summary>
		private static readonly Dictionary<string, InvoiceOrCreditNoteTransaction> sKept = new Dictionary<string, InvoiceOrCreditNoteTransaction>();

		public InvoiceOrCreditNoteTransaction() {
			R.Set("Receivable", true);
			R.Set("Invoice", true);
			R.Set("CompanyId", "");
		}
		public InvoiceOrCreditNoteTransaction(InvoiceOrCreditNoteTransaction other) { Assign(other); }

		public void Assign(InvoiceOrCreditNoteTransaction o) {
			R = new Record(o.R);
			Entry = new PersonalAccountEntry(o.Entry);
			Entries = o.Entries.Select(e => new NominalLedgerEntry(e)).ToList();
			TaxEntries = o.TaxEntries.Select(e => new NominalLedgerEntry(e)).ToList();
			Rate = o.Rate == null ? null : new ForeignCurrencyRate(o.Rate);
			TaxConversion = o.TaxConversion == null ? null : new ConversionRate(o.TaxConversion.GetRate(), o.TaxConversion.IsInverseRate());
			Jpk = o.Jpk; Correction = o.Correction == null ? null : new PuraIvaTo(o.Correction);
			FixTaxCodes = o.FixTaxCodes?.ToList();
			FinalDownPayments = o.FinalDownPayments?.ToList();
			DownPaymentRequests = o.DownPaymentRequests?.Select(d => new DownPaymentRequestData(d)).ToList();
		}

		// ---- loading
		public static InvoiceOrCreditNoteTransaction GetInvoiceOrCreditNoteTransaction(string id) {
			Record r = Store.Get("transactions", id);
			if (r == null) throw PaData.Error("Transaction", 404);
			return FromRecord(r);
		}

		internal static InvoiceOrCreditNoteTransaction FromRecord(Record r) {
			InvoiceOrCreditNoteTransaction kept;
			InvoiceOrCreditNoteTransaction t = new InvoiceOrCreditNoteTransaction();
			if (sKept.TryGetValue(r.Id, out kept)) t.Assign(kept);
			else t.Build(r);
			t.R = new Record(r);
			return t;
		}

		/// <summary>Builds the objects of a transaction known only by its rows (from the data files).</summary>
		private void Build(Record r) {
			R = new Record(r);
			foreach (Record e in Store.Where("transactionentries", e => e.Get("TransactionId") == r.Id).OrderBy(e => e.GetInt("Pos")))
				(e.Get("Kind") == "T" ? TaxEntries : Entries).Add(new NominalLedgerEntry(e));
			Jpk = JpkOf(r.Get("JpkVat"));
			string currency = r.Get("Currency");
			if (currency.Length > 0 && currency != PaData.BaseCurrency(r.Get("CompanyId"))) {
				Rate = new ForeignCurrencyRate();
				Rate.SetCurrency(PaData.Currency(currency));
				Rate.SetConversionRate(new ConversionRate(r.Fix("Rate"), r.GetBool("RateInverse")));
				Rate.SetBaseTotal(r.Fix("BaseTotal"));
			}
			if (r.Get("FixTaxCode").Length > 0) FixTaxCodes = new List<string> { r.Get("FixTaxCode") };
			Entry.Account = PersonalAccountShort.Of(r.Get("AccountId"));
			PersonalAccountEntryOpenItem oi = new PersonalAccountEntryOpenItem();
			List<Record> items = Store.Where("openitems", o => o.Get("TransactionId") == r.Id && !o.GetBool("DownPayment")).OrderBy(o => o.GetDate("DueDate")).ToList();
			oi.Id = items.Count > 0 ? items[0].Id : r.Id;
			oi.Invoice = r.GetBool("Invoice");
			oi.DueDate = r.GetDate("DueDate");
			oi.InvoiceValueDate = r.GetDate("ValueDate");
			oi.OidTermOfPayment = r.Get("TermOfPaymentId");
			oi.OidInstalmentTermOfPayment = r.Get("InstalmentTermOfPaymentId");
			oi.PaymentType = PaData.Enum(r.Get("PaymentType"), PaymentTypeEnum.NONE);
			// Without a stored type: on the total amount when the term gives a discount (as the detail sets it), else none.
			bool termDiscount = (Store.Get("termsofpayment", r.Get("TermOfPaymentId")) ?? new Record()).GetDecimal("Discount1Percent") > 0;
			oi.DiscountType = PaData.Enum(r.Get("DiscountType"), termDiscount ? DiscountTypeEnum.DISCOUNT_TOTAL_AMOUNT : VPersonalAccStringLists.DiscountTypeStringList.NoDiscount);
			oi.Note = r.Get("Note");
			if (r.Get("OneOffName").Length > 0 || r.Get("OneOffShortAddress").Length > 0) oi.OneOffAddress = PersonalAccountAddress.FromRecord(r, "OneOff");
			Record bank = Store.Get("bankaddresses", r.Get("BankAddressId"));
			sbyte sign = (sbyte)(r.GetBool("Invoice") ? 1 : -1);
			if (items.Count > 1)
				oi.Items = items.Select(o => new OpenItemData { Amount = sign * o.GetDecimal("Amount"), DueDate = o.GetDate("DueDate") ?? DateTime.MinValue, PaymentType = oi.PaymentType }).ToList();
			else oi.Items.Add(new OpenItemData { Amount = r.GetDecimal("Total"), DueDate = oi.DueDate ?? DateTime.MinValue, PaymentType = oi.PaymentType });
			if (bank != null) oi.Items[0].BankAddress = BankAddress.FromRecord(bank);
			Record account = Store.Get("personalaccounts", r.Get("AccountId")) ?? new Record();
			if (account.Get("DeliveryName").Length > 0) oi.Delivery = new DeliveryAddress { PostalAddress = PersonalAccountAddress.FromRecord(account, "Delivery").PostalAddress };
			if (r.GetBool("Receivable")) oi.Customer = new personalacc.CustomerSpecificData {
				DunningAddress = account.Get("DunningName").Length > 0 ? PersonalAccountAddress.FromRecord(account, "Dunning") : null };
			else {
				oi.Supplier = new personalacc.SupplierSpecificData();
				if (r.Get("EsrNumber").Length > 0) oi.Supplier.EsrPayment = new EsrPayment { ESRNumber = r.Get("EsrNumber"), UserNumber = r.Get("EsrUserNumber") };
				oi.OcrB = r.Get("OcrB");
			}
			Entry.OpenItem = oi;
			Entry.Line = ControlLine();
			Entries.Insert(0, new NominalLedgerEntry(Entry.Line));
		}

		/// <summary>The line of the personal account on its control account: debit for customer invoices and supplier credit notes.</summary>
		private NominalLedgerEntry ControlLine() {
			NominalLedgerEntry line = new NominalLedgerEntry();
			Record account = Store.Get("personalaccounts", R.Get("AccountId"));
			line.SetAccount(account == null ? null : PaData.NlAccount(R.Get("CompanyId"), account.Get("ControlAccount")));
			bool debit = R.GetBool("Receivable") == IsInvoice();
			line.Data.Set(debit ? "Debit" : "Credit", R.GetDecimal("Total"));
			line.Data.Set(debit ? "BaseDebit" : "BaseCredit", BaseTotal());
			line.SetPAEntry(1);
			return line;
		}

		public void Reload() {
			if (IsNew()) return;
			Record r = Store.Get("transactions", R.Id);
			if (r == null) throw PaData.Error("Transaction", 404);
			Assign(FromRecord(r));
		}

		// ---- plain getters and setters
		public ObjectID GetObjectID() { return new ObjectID(R.Id); }
		public string Id { get { return R.Id; } }
		public bool IsNew() { return string.IsNullOrEmpty(R.Id); }
		public string GetCompanyId() { return R.Get("CompanyId"); }
		public void SetCompany(string companyId) { R.Set("CompanyId", companyId); }
		public string GetOidBatch() { return R.Get("BatchId"); }
		public void SetOidBatch(string batchId) { R.Set("BatchId", batchId); }
		public bool IsReceivable() { return R.GetBool("Receivable"); }
		/// <summary>A payment-side (payables) transaction; false for receivables.</summary>
		public void SetPayment(bool payable) { R.Set("Receivable", !payable); }
		public bool IsInvoice() { return Entry.OpenItem != null ? Entry.OpenItem.Invoice : R.GetBool("Invoice"); }
		public string GetOidFinancialYear() { return R.Get("FinancialYearId"); }
		public void SetFinancialYear(FinancialYear year) { R.Set("FinancialYearId", year == null ? "" : year.Id); }
		public VDate GetTransactionDate() { return R.Date("TransactionDate"); }
		public void SetTransactionDate(VDate d) { R.SetDate("TransactionDate", d); }
		public VDate GetDocumentDate() { return R.Date("DocumentDate"); }
		public void SetDocumentDate(VDate d) { R.SetDate("DocumentDate", d); }
		public VDate GetValueDate() { return R.Date("ValueDate"); }
		public void SetValueDate(VDate d) { R.SetDate("ValueDate", d); }
		public VDate GetTaxDate() { return R.Date("TaxDate"); }
		public void SetTaxDate(VDate d) { R.SetDate("TaxDate", d); }
		public VDate GetDeliveryDate() { return R.Date("DeliveryDate"); }
		public void SetDeliveryDate(VDate d) { R.SetDate("DeliveryDate", d); }
		public VDate GetDateOfReceipt() { return R.Date("DateOfReceipt"); }
		public void SetDateOfReceipt(VDate d) { R.SetDate("DateOfReceipt", d); }
		public VString GetReferenceNumber() { return new VString(R.Get("ReferenceNumber")); }
		public void SetReferenceNumber(VString s) { R.Set("ReferenceNumber", PaData.S(s)); }
		public VString GetSequenceNumber() { return new VString(R.Get("SequenceNumber")); }
		public void SetSequenceNumber(VString s) { R.Set("SequenceNumber", PaData.S(s)); }
		public VString GetProcessId() { return new VString(R.Get("ProcessId")); }
		public void SetProcessId(VString s) { R.Set("ProcessId", PaData.S(s)); }
		public Note GetNote() { return new Note(R.Get("Note")); }
		public void SetNote(VString s) { R.Set("Note", PaData.S(s)); }
		public VString GetKsefNumber() { return new VString(R.Get("KsefNumber")); }
		public void SetKsefNumber(VString s) { R.Set("KsefNumber", PaData.S(s)); }
		public KsefNumberTypeEnum GetKsefNumberType() { return PaData.Enum(R.Get("KsefNumberType"), KsefNumberTypeEnum.NONE); }
		public void SetKsefNumberType(KsefNumberTypeEnum type) { R.Set("KsefNumberType", type); }
		public bool IsNoNetBalance() { return R.GetBool("NoNetBalance"); }
		public void SetNoNetBalance(bool b) { R.Set("NoNetBalance", b); }
		public VFixed GetTotal() { return R.Fix("Total"); }
		public void SetTotal(VFixed total) { R.Set("Total", PaData.Dec(total)); }
		public bool IsUnfinished() { return R.GetBool("Unfinished"); }
		public void SetUnfinished(bool b) { R.Set("Unfinished", b); }
		public bool IsJournalized() { return R.GetBool("Journalized"); }
		public bool IsCancelled() { return R.GetBool("Cancelled"); }
		public VString GetJournalNumber() { return new VString(R.Get("JournalNumber")); }
		public string GetCreatorId() { return R.Get("CreatorId"); }
		/// <summary>The one account of the split lines, "DIVERSE" for several, "" for none.</summary>
		public string GetContraAccountCode() { return R.Get("ContraAccount"); }
		public bool IsEinvoice() { return R.GetBool("IsEInvoice"); }
		public void SetIsEinvoice(bool b) { R.Set("IsEInvoice", b); }
		public VString GetEInvoiceFileName() { return new VString(R.Get("EInvoiceFileName")); }
		public void SetEInvoiceFileName(VString s) { R.Set("EInvoiceFileName", PaData.S(s)); }

		public PersonalAccountEntry GetPersonalAccountEntry() { return new PersonalAccountEntry(Entry); }
		public void SetPersonalAccountEntry(PersonalAccountEntry entry) {
			Entry = new PersonalAccountEntry(entry);
			R.Set("AccountId", Entry.Account.R.Id);
			if (Entry.OpenItem != null) R.Set("Invoice", Entry.OpenItem.Invoice);
		}

		public bool HasForeignCurrencyRate() { return Rate != null; }
		public ForeignCurrencyRate GetForeignCurrencyRate() { return Rate == null ? null : new ForeignCurrencyRate(Rate); }
		public void SetForeignCurrencyRate(ForeignCurrencyRate rate) { Rate = rate == null ? null : new ForeignCurrencyRate(rate); }
		public void ClearForeignCurrencyRate() { Rate = null; }
		public ConversionRate GetTaxConversionRate() { return TaxConversion == null ? null : new ConversionRate(TaxConversion.GetRate(), TaxConversion.IsInverseRate()); }
		public List<ObjectID> GetOidFixTaxCodes() { return FixTaxCodes?.Select(c => new ObjectID(c)).ToList(); }
		public void SetTaxConversionRate(ConversionRate rate) { TaxConversion = rate == null ? null : new ConversionRate(rate.GetRate(), rate.IsInverseRate()); }
		public void SetOidFixTaxCodes(List<ObjectID> oids) { FixTaxCodes = oids?.Select(o => (string)o).ToList(); }

		public bool HasJPKVAT() { return Jpk != null; }
		public JPKVAT GetJPKVAT() { return Jpk; }
		public void SetJPKVAT(JPKVAT jpk) { Jpk = jpk; }
		public void ClearJPKVAT() { Jpk = null; }

		public bool HasCorrectionDocument() { return Correction != null; }
		public PuraIvaTo GetCorrectionDocument() { return new PuraIvaTo(Correction); }
		public void SetCorrectionDocument(PuraIvaTo doc) { Correction = doc == null ? null : new PuraIvaTo(doc); }
		public void ClearCorrectionDocument() { Correction = null; }
		public bool IsCorrectionDocument() { return R.GetBool("IsCorrectionDocument"); }
		public void SetIsCorrectionDocument(bool b) { R.Set("IsCorrectionDocument", b); }

		public bool HasFinalDownPaymentInvoice() { return FinalDownPayments != null || R.GetBool("FinalDownPayment"); }
		public void SetFinalDownPaymentInvoice(List<DownPaymentData> datas) { FinalDownPayments = datas == null ? new List<DownPaymentData>() : datas.ToList(); }
		public void ClearFinalDownPaymentInvoice() { FinalDownPayments = null; R.Set("FinalDownPayment", false); }
		public void SetDownPaymentRequestDatas(List<DownPaymentRequestData> datas) { DownPaymentRequests = datas?.Select(d => new DownPaymentRequestData(d)).ToList(); }

		public List<NominalLedgerEntry> GetNominalLedgerEntries() { return Entries.Select(e => new NominalLedgerEntry(e)).ToList(); }
		public void SetNominalLedgerEntries(List<NominalLedgerEntry> entries) { Entries = (entries ?? new List<NominalLedgerEntry>()).Select(e => new NominalLedgerEntry(e)).ToList(); }
		public List<NominalLedgerEntry> GetNominalLedgerTaxEntries() { return TaxEntries.Select(e => new NominalLedgerEntry(e)).ToList(); }
		public void SetNominalLedgerTaxEntries(List<NominalLedgerEntry> entries) { TaxEntries = (entries ?? new List<NominalLedgerEntry>()).Select(e => new NominalLedgerEntry(e)).ToList(); }

		/// <summary>The nominal part (number, document type, tax side, unfinished flag) over the transaction's row, with its lines.</summary>
		public NominalTransactionBase GetNominalTransactionBase() {
			NominalTransactionBase ntb = new NominalTransactionBase(R);
			ntb.Entries = Entries.Concat(TaxEntries).Select(e => new NominalLedgerEntry(e)).ToList();
			return ntb;
		}
		public void SetNominalTransactionBase(NominalTransactionBase ntb) {
			foreach (string c in new[] { "SequenceNumber", "DocumentTypeId", "InputTax", "TaxRegisterId", "CostingAlreadyPosted", "Unfinished" })
				R.Set(c, ntb.Data.Get(c));
		}

		private decimal BaseTotal() {
			return Rate != null ? Rate.GetBaseTotal().ToDecimal() : R.GetDecimal("Total");
		}

		/// <summary>The number-series category of this transaction.</summary>
		public TransactionCategoryEnum GetCategory() {
			return IsReceivable() ? (IsInvoice() ? TransactionCategoryEnum.AR_INVOICE : TransactionCategoryEnum.AR_CREDITNOTE)
				: (IsInvoice() ? TransactionCategoryEnum.AP_INVOICE : TransactionCategoryEnum.AP_CREDITNOTE);
		}

		public void Dispose() { }

		/// <summary>The document type (NONE, WEW, RO, FP, MK, VATRR) then the set markers (Gtu01..Gtu13, TaxCorrection, SW, EE, ...); "" without JPK VAT data.</summary>
		internal static string JpkText(JPKVAT jpk) {
			if (jpk == null) return "";
			List<string> marks = new List<string> { jpk.DocumentTypeJPKVAT.ToString().Replace("DocumentTypeJPKVATEnum_", "") };
			if (jpk.IsTaxCorrection) marks.Add("TaxCorrection");
			foreach (object part in new object[] { jpk.GTU, jpk.IndicatorsJPKVAT })
				foreach (PropertyInfo p in part.GetType().GetProperties())
					if ((bool)p.GetValue(part)) marks.Add(p.Name.Substring(2));
			return string.Join(" ", marks);
		}

		internal static JPKVAT JpkOf(string text) {
			if (string.IsNullOrEmpty(text)) return null;
			string[] marks = text.Split(' ');
			JPKVAT jpk = new JPKVAT {
				DocumentTypeJPKVAT = (DocumentTypeJPKVATEnum)Enum.Parse(typeof(DocumentTypeJPKVATEnum), "DocumentTypeJPKVATEnum_" + marks[0]),
				IsTaxCorrection = marks.Contains("TaxCorrection")
			};
			foreach (object part in new object[] { jpk.GTU, jpk.IndicatorsJPKVAT })
				foreach (PropertyInfo p in part.GetType().GetProperties()) p.SetValue(part, marks.Contains(p.Name.Substring(2)));
			return jpk;
		}
	}
}
