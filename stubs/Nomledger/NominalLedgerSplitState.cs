// Replacement of the Nomledger library for this module: the split of a transaction over nominal accounts.
// Row 0 of the split grid is the first line (the personal account's control account with the document total), the rows after it the
// contra lines the user enters (account, description, debit, credit, tax code, cost centre), then the down-payment lines; the tax grid
// shows the tax lines computed per tax code. Edits are told to the listeners (DataChanged).
using System;
using System.Collections.Generic;
using System.Linq;
using BaseWrapper;
using FrameworkWrapper;
using NomledgerComponents;
using NomledgerWrapper;
using VarCom10;

namespace Nomledger {
	public partial class NominalLedgerSplitState : VState {
		public const int UPDATE_ALL = 0;
		public const int UPDATE_TAXAMOUNT_IN_BASECURRENCY = 1;
		public const int DESCRIPTION_CHANGED = 2;
		private const int ACCOUNT = 0, DESCRIPTION = 1, DEBIT = 2, CREDIT = 3, TAXCODE = 4, TAXAMOUNT = 5, BASEAMOUNT = 6, COSTCENTER = 7;

		public enum TransactionType {
			TRANSACTION_TYPE_INV = 0,
			TRANSACTION_TYPE_WRO = 1,
		}

		private readonly TVNominalAccountSplitPanel mPanel;
		private readonly List<DataChangedListenerInterface<int>> mListeners = new List<DataChangedListenerInterface<int>>();
		private NominalLedgerEntry mFirst = new NominalLedgerEntry();
		private List<NominalLedgerEntry> mEntries = new List<NominalLedgerEntry>(), mTaxEntries = new List<NominalLedgerEntry>();
		private List<NominalLedgerEntry> mDownPayments = new List<NominalLedgerEntry>(), mDownPaymentTaxes = new List<NominalLedgerEntry>();
		private NominalLedgerItemMedium mSecondAccount;
		private string mSecondDescription = "", mDefaultCostcenter = "";
		private string mFixTaxCode;
		private VPersonalAccStringLists.InvoiceTaxCodeWithAccountStringList mTaxCodes;
		private FinancialYear mFinancialYear;
		private VCurrency mCurrency;
		private ConversionRate mRate, mTaxRate;
		private TransactionType mType = TransactionType.TRANSACTION_TYPE_INV;
		private bool mFirstDebit = true, mFirstSet, mAutoLine, mEditable = true, mShowCurrency, mDiscountable;
		private bool mFinalInvoice, mDownPaymentRequest;
		private decimal mDiscount;
		private bool mRefreshPending;

		public NominalLedgerSplitState(TVNominalAccountSplitPanel panel, VDocumentController controller) : base(controller) {
			mPanel = panel;
			InitializeFrame();
		}

		public NomledgerWrapper.PostDescriptionAreaEnum PostDescriptionArea { get; set; }

		private VStateGrid Grid { get { return mPanel.Grid; } }

		public void AddDataChangedListener(DataChangedListenerInterface<int> listener) { if (!mListeners.Contains(listener)) mListeners.Add(listener); }
		public void RemoveDataChangedListener(DataChangedListenerInterface<int> listener) { mListeners.Remove(listener); }
		private void Notify(int what) { foreach (DataChangedListenerInterface<int> l in mListeners.ToList()) l.DataChanged(what); }

		// ---- setup
		public void InitializeFrame() {
			Grid.SetState(this);
			Grid.AllowUserToAddRows = false;
			Grid.RowHeadersVisible = false;
			Grid.AdvancedInsert = true;
			mPanel.TaxGrid.ReadOnly = true;
			mPanel.TaxGrid.AllowUserToAddRows = false;
			mPanel.TaxGrid.RowHeadersVisible = false;
			Fill();
		}

		public void SetTransactionType(TransactionType type) { mType = type; if (!mFirstSet) mFirstDebit = type == TransactionType.TRANSACTION_TYPE_INV; }
		public void SetIsEditable(bool editable) { mEditable = editable; UpdateActions(); Fill(); }
		public override void UpdateActions() { Grid.ReadOnly = !mEditable; Grid.AdvancedInsert = mEditable; }
		public void SetFinancialYear(FinancialYear year) { mFinancialYear = year == null ? null : new FinancialYear(year); RecalculateTax(); }
		public void SetCurrency(VCurrency currency) { mCurrency = currency == null ? null : new VCurrency(currency); ProcessGridHeader(mShowCurrency); }
		public void SetForeignCurrencyRate(ForeignCurrencyRate rate) { mRate = rate == null ? null : rate.GetConversionRate(); if (rate != null) mCurrency = rate.GetCurrency(); }
		public void SetConversionRateForTaxEntry(ConversionRate rate) { mTaxRate = rate == null ? null : new ConversionRate(rate.GetRate(), rate.IsInverseRate()); }
		public ConversionRate GetConversionRateForTaxEntry() { return mTaxRate ?? mRate ?? new ConversionRate(new VFixed(1), false); }
		public void SetTaxAmountInBaseCurrencyIsEnabled(bool enabled) { UpdateAllBaseAmounts(); }

		public void SetValidTaxCodeWithAccountStringList(VPersonalAccStringLists.InvoiceTaxCodeWithAccountStringList list) {
			mTaxCodes = list;
			Grid.SetColumnItems(TAXCODE, list == null ? null : list.Strings);
		}

		/// <summary>Shows the currency of the amounts in the column headers (show) or plain headers.</summary>
		public void ProcessGridHeader(bool show) {
			mShowCurrency = show;
			string suffix = show && mCurrency != null && mCurrency.Code != "" ? " " + mCurrency.Code : "";
			Grid.SetHeaderText(DEBIT, "Debit" + suffix);
			Grid.SetHeaderText(CREDIT, "Credit" + suffix);
			Grid.SetHeaderText(TAXAMOUNT, "Tax" + suffix);
		}

		public override void StartLocaleUpdate() { Grid.EndEdit(); }
		public override void EndLocaleUpdate() { ProcessGridHeader(mShowCurrency); }
		public override void PerformOnExit() { Grid.EndEdit(); }
		public override void RetrieveData() { Grid.EndEdit(); RecalculateTax(); }

		public override void Reload() {
			mTaxCodes?.Reload();
			SetValidTaxCodeWithAccountStringList(mTaxCodes);
			Fill();
		}

		public void BeforeCompanyChanged() { Grid.EndEdit(); ClearAll(); mSecondAccount = null; mFixTaxCode = null; mFinancialYear = null; mTaxCodes = null; }
		public override void CompanySelectionChanged(int index) { SetValidTaxCodeWithAccountStringList(null); Fill(); }

		// ---- first and second line
		public void SetFirstAccount(NominalLedgerItemMedium account) { mFirst.SetAccount(account); Fill(); }
		public void SetFirstDescription(VString description) { mFirst.SetDescription(description == null ? "" : description.ToString()); Fill(); }
		public void SetFirstDebit(VFixed amount) { SetFirst(amount, true); }
		public void SetFirstCredit(VFixed amount) { SetFirst(amount, false); }
		/// <summary>False clears the mark that the first amount was entered, so the next entries set it from their balance.</summary>
		public void SetFirstGross(bool gross) { mFirstSet = gross; }

		private void SetFirst(VFixed amount, bool debit) {
			decimal value = amount == null ? 0m : amount.ToDecimal();
			mFirstDebit = debit;
			mFirst.Data.Set(debit ? "Debit" : "Credit", value);
			mFirst.Data.Set(debit ? "Credit" : "Debit", 0m);
			mFirstSet = true;
			if (mEntries.Count == 0 && mSecondAccount != null && value != 0m) {
				mEntries.Add(NewLine(mSecondAccount));
				mAutoLine = true;
			}
			if (mAutoLine && mEntries.Count == 1) Balance(mEntries[0]);
			else UpdateBaseAmounts();
			Refresh();
			// The listeners learn of the new amount and its tax once the caller's update is over.
			RefreshLater(UPDATE_ALL);
		}

		public void SetSecondAccount(NominalLedgerItemMedium account) {
			mSecondAccount = account == null || account.IsNew() ? null : new NominalLedgerItemMedium(account);
			if (mAutoLine && mEntries.Count == 1 && mSecondAccount != null) { mEntries[0].SetAccount(mSecondAccount); Fill(); }
		}
		public void ClearSecondAccount() { mSecondAccount = null; }
		public void SetSecondDescription(string description) {
			mSecondDescription = description ?? "";
			if (mAutoLine && mEntries.Count == 1) { mEntries[0].SetDescription(mSecondDescription); Fill(); }
		}
		/// <summary>The description of the first contra line (the default one while there is none).</summary>
		public string GetSecondDescription() { return mEntries.Count > 0 ? mEntries[0].GetDescription() : mSecondDescription; }
		public void SetDefaultCostcenter(object costcenter) { mDefaultCostcenter = costcenter == null ? "" : costcenter.ToString(); }
		public void ClearDefaultCostcenter() { mDefaultCostcenter = ""; }

		// ---- tax codes and discounts
		public void SetOidFixTaxCodes(List<ObjectID> oids) {
			mFixTaxCode = oids == null || oids.Count == 0 ? null : (string)oids[0];
			if (mFixTaxCode != null) foreach (NominalLedgerEntry e in mEntries) e.Data.Set("TaxCodeId", mFixTaxCode);
			Rebalance();
		}
		public void ClearTaxCode() {
			mFixTaxCode = null;
			foreach (NominalLedgerEntry e in mEntries) e.Data.Set("TaxCodeId", "");
			Rebalance();
		}
		public void SetDiscountable(bool discountable) { mDiscountable = discountable; }
		public void SetAllDiscount() { SetAllDiscount(mDiscountable); }
		public void SetAllDiscount(bool discount) { foreach (NominalLedgerEntry e in mEntries) e.Data.Set("Discount", discount); }
		public void SetDiscount(VFixed percent) { mDiscount = percent == null ? 0m : percent.ToDecimal(); foreach (NominalLedgerEntry e in mEntries) e.Data.Set("DiscountPercent", mDiscount); }
		public void EnableDiscountSelection(bool enable) { if (!enable) SetAllDiscount(mDiscountable); }

		// ---- lines
		/// <summary>The contra lines; a stored final invoice's down-payment lines among them go to theirs, its tax lines (with a tax code) apart;
		/// the first line takes the description of the personal account's line among them.</summary>
		public void SetEntries(object entries) {
			List<NominalLedgerEntry> lines = Copy(entries as IEnumerable<NominalLedgerEntry>);
			mFirst.SetDescription(lines.Where(e => e.GetPAEntry() != 0 && !e.IsDownPayment()).Select(e => e.GetDescription()).FirstOrDefault() ?? "");
			mEntries = lines.Where(e => e.GetPAEntry() == 0 && !e.IsDownPayment()).ToList();
			mDownPayments = lines.Where(e => e.IsDownPayment() && e.GetTaxCode() == null).ToList();
			mDownPaymentTaxes = lines.Where(e => e.IsDownPayment() && e.GetTaxCode() != null).ToList();
			mAutoLine = false;
			FitFirst();
		}
		public void SetTaxEntries(object entries) { mTaxEntries = Copy(entries as IEnumerable<NominalLedgerEntry>).Where(e => !e.IsDownPayment()).ToList(); FitFirst(); }
		/// <summary>The down-payment lines of a final invoice; the listeners are told (outside an update: the lines of an Accept).</summary>
		public void SetDownPaymentEntries(List<NominalLedgerEntry> entries) { mDownPayments = Copy(entries); Refresh(); Notify(UPDATE_ALL); }
		public void SetDownPaymentTaxEntries(List<NominalLedgerEntry> entries) { mDownPaymentTaxes = Copy(entries); Refresh(); Notify(UPDATE_ALL); }
		public void SetFinalInvoiceOrCreditNote(bool final) { mFinalInvoice = final; if (!final) { mDownPayments.Clear(); mDownPaymentTaxes.Clear(); Refresh(); } }
		/// <summary>With down-payment requests the final invoice needs no down-payment lines of its own to balance.</summary>
		public void SetDownPaymentRequest(bool request) { mDownPaymentRequest = request; }

		/// <summary>The first line (the personal account's, marked as such), the contra lines and the down-payment lines.</summary>
		public List<NominalLedgerEntry> GetEntries() { mFirst.SetPAEntry(1); return Copy(new[] { mFirst }.Concat(mEntries).Concat(mDownPayments)); }
		public List<NominalLedgerEntry> GetTaxEntries() { return Copy(mTaxEntries.Concat(mDownPaymentTaxes)); }

		public NominalLedgerEntry GetSelected() {
			NominalLedgerEntry e = LineAt(Grid.GetSelectedRow());
			return e == null ? null : new NominalLedgerEntry(e);
		}

		/// <summary>Adds a contra line on the second account that balances the split.</summary>
		public override void Create() { Create(mSecondAccount); }
		public void Create(NominalLedgerItemMedium account) {
			NominalLedgerEntry line = NewLine(account);
			mEntries.Add(line);
			mAutoLine = false;
			Balance(line);
			Refresh();
		}

		public void ClearAll() {
			mFirst = new NominalLedgerEntry();
			mEntries.Clear(); mTaxEntries.Clear(); mDownPayments.Clear(); mDownPaymentTaxes.Clear();
			mFirstSet = mAutoLine = false;
			mFirstDebit = mType == TransactionType.TRANSACTION_TYPE_INV;
			Fill();
		}

		/// <summary>Credit note and invoice are mirror images: every line changes side.</summary>
		public void SwapDebitCredit(bool swap) {
			if (!swap) return;
			foreach (NominalLedgerEntry e in new[] { mFirst }.Concat(mEntries).Concat(mTaxEntries).Concat(mDownPayments).Concat(mDownPaymentTaxes)) {
				foreach (string[] pair in new[] { new[] { "Debit", "Credit" }, new[] { "BaseDebit", "BaseCredit" } }) {
					string d = e.Data.Get(pair[0]);
					e.Data[pair[0]] = e.Data.Get(pair[1]);
					e.Data[pair[1]] = d;
				}
			}
			mFirstDebit = !mFirstDebit;
			Fill();
		}

		// ---- sums
		private IEnumerable<NominalLedgerEntry> AllLines() { return new[] { mFirst }.Concat(mEntries).Concat(mTaxEntries).Concat(mDownPayments).Concat(mDownPaymentTaxes); }
		public void GetDebitSum(ref VFixed sum) { sum = new VFixed(AllLines().Sum(e => e.Data.GetDecimal("Debit"))); }
		public void GetCreditSum(ref VFixed sum) { sum = new VFixed(AllLines().Sum(e => e.Data.GetDecimal("Credit"))); }
		public void GetOutOfBalance(ref VFixed sum) { sum = new VFixed(OutOfBalance()); }
		public void GetTaxSum(ref VFixed sum) { sum = new VFixed(Math.Abs(mTaxEntries.Concat(mDownPaymentTaxes).Sum(e => Signed(e, "")))); }
		public void GetTaxSumBaseAmount(ref VFixed sum) { sum = new VFixed(Math.Abs(mTaxEntries.Concat(mDownPaymentTaxes).Sum(e => Signed(e, "Base")))); }
		private decimal OutOfBalance() { return AllLines().Sum(e => Signed(e, "")); }
		private static decimal Signed(NominalLedgerEntry e, string prefix) { return e.Data.GetDecimal(prefix + "Debit") - e.Data.GetDecimal(prefix + "Credit"); }

		/// <summary>Every contra line needs an account, and the split must balance.</summary>
		public override void CheckValues() {
			RetrieveData();
			int row = mEntries.FindIndex(e => e.Data.Get("AccountId") == "");
			if (row >= 0) {
				Grid.SelectCellAt(ACCOUNT, row + 1);
				throw new VException("NominalLedgerSplit", 1, "Line " + (row + 2) + " of the split has no account.");
			}
			if (mFirst.Data.Get("AccountId") == "" && OutOfBalance() != 0m && mEntries.Count > 0)
				throw new VException("NominalLedgerSplit", 2, "The personal account has no control account.");
			decimal off = OutOfBalance();
			if (off != 0m && !(mFinalInvoice && mDownPaymentRequest))
				throw new VException("NominalLedgerSplit", 3, "The split is out of balance by " + off.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture) + ".");
		}

		// ---- amounts
		public void RecalculateTax() {
			string company = CompanyId();
			bool input = mType == TransactionType.TRANSACTION_TYPE_WRO;
			VDate date = TaxDate();
			mTaxEntries = new List<NominalLedgerEntry>();
			foreach (NominalLedgerEntry e in mEntries) {
				TaxCode code = e.GetTaxCode();
				decimal net = Signed(e, "");
				// A line balanced from a gross amount keeps the tax taken from that gross while its net stays.
				decimal tax = code == null ? 0m : e.Data.Get("GrossNet") != "" && e.Data.GetDecimal("GrossNet") == net ? e.Data.GetDecimal("GrossTax")
					: code.GetTaxRate(date).GetTaxAmount(new VFixed(Math.Abs(net))).ToDecimal() * Math.Sign(net);
				e.Data.Set("TaxAmount", Math.Abs(tax));
				if (code == null || tax == 0m) continue;
				NominalLedgerEntry t = mTaxEntries.FirstOrDefault(x => x.Data.Get("TaxCodeId") == code.Id && Math.Sign(Signed(x, "")) == Math.Sign(tax));
				if (t == null) {
					t = new NominalLedgerEntry();
					t.SetTaxCode(code);
					t.SetAccount(code.GetAccount(input) ?? code.GetAccount(!input));
					t.SetDescription(code.GetCode());
					mTaxEntries.Add(t);
				}
				t.Data.Set("TaxBase", t.Data.GetDecimal("TaxBase") + Math.Abs(net));
				t.Data.Set("TaxRate", code.GetTaxRate(date).GetPercent());
				decimal total = Signed(t, "") + tax;
				t.Data.Set("Debit", Math.Max(total, 0m));
				t.Data.Set("Credit", Math.Max(-total, 0m));
				t.SetTaxAmount(new VFixed(Math.Abs(total)));
			}
			UpdateAllBaseAmounts();
		}

		public void UpdateBaseAmounts() {
			foreach (NominalLedgerEntry e in new[] { mFirst }.Concat(mEntries)) SetBase(e, mRate);
			Fill();
		}
		public void UpdateAllBaseAmounts() {
			foreach (NominalLedgerEntry e in mTaxEntries) SetBase(e, GetConversionRateForTaxEntry());
			UpdateBaseAmounts();
		}

		private static void SetBase(NominalLedgerEntry e, ConversionRate rate) {
			foreach (string side in new[] { "Debit", "Credit" }) {
				decimal amount = e.Data.GetDecimal(side);
				e.Data.Set("Base" + side, Math.Round(rate == null ? amount : rate.ToBase(amount), 2, MidpointRounding.AwayFromZero));
			}
		}

		/// <summary>Gives line the amount that balances the split, its tax included.</summary>
		private void Balance(NominalLedgerEntry line) {
			line.Data.Set("Debit", 0m); line.Data.Set("Credit", 0m);
			RecalculateTax();
			decimal gross = -OutOfBalance();
			TaxCode code = line.GetTaxCode();
			decimal tax = code == null ? 0m : code.GetTaxRate(TaxDate()).GetTaxFromGross(new VFixed(Math.Abs(gross))).ToDecimal() * Math.Sign(gross);
			SetSigned(line, gross - tax);
			line.Data.Set("GrossNet", gross - tax);
			line.Data.Set("GrossTax", tax);
			RecalculateTax();
			if (OutOfBalance() == 0m) return;
			SetSigned(line, Signed(line, "") - OutOfBalance());
			RecalculateTax();
		}

		private void Rebalance() {
			if (mAutoLine && mEntries.Count == 1) Balance(mEntries[0]); else RecalculateTax();
			Fill();
		}

		/// <summary>After loading lines the first line takes their balance (the total of a stored transaction).</summary>
		private void FitFirst() {
			mFirst.Data.Set("Debit", 0m); mFirst.Data.Set("Credit", 0m);
			decimal off = OutOfBalance();
			mFirstDebit = off < 0m || (off == 0m && mFirstDebit);
			SetSigned(mFirst, -off);
			mFirstSet = false;
			UpdateBaseAmounts();
		}

		private static void SetSigned(NominalLedgerEntry e, decimal value) {
			e.Data.Set("Debit", Math.Max(value, 0m));
			e.Data.Set("Credit", Math.Max(-value, 0m));
		}

		private NominalLedgerEntry NewLine(NominalLedgerItemMedium account) {
			NominalLedgerEntry line = new NominalLedgerEntry();
			line.SetAccount(account);
			line.SetDescription(mSecondDescription);
			line.SetCostcenter(mDefaultCostcenter);
			line.Data.Set("TaxCodeId", mFixTaxCode ?? "");
			line.Data.Set("Discount", mDiscountable);
			return line;
		}

		private static List<NominalLedgerEntry> Copy(IEnumerable<NominalLedgerEntry> entries) {
			return entries == null ? new List<NominalLedgerEntry>() : entries.Select(e => new NominalLedgerEntry(e)).ToList();
		}

		private string CompanyId() {
			if (mFinancialYear != null) return mFinancialYear.GetCompanyId();
			CompanyShort company = mDocumentController == null ? null : mDocumentController.GetCurrentCompany();
			return company == null ? "" : (string)company.ObjectID;
		}

		private VDate TaxDate() {
			VDate today = new VDate(DateTime.Today);
			return mFinancialYear == null || mFinancialYear.Contains(today) ? today : mFinancialYear.GetEndDate();
		}

		// ---- grid
		/// <summary>The line of a grid row: 0 the first line, then the contra lines, then the down-payment lines; null for the empty row.</summary>
		private NominalLedgerEntry LineAt(int row) {
			if (row == 0) return mFirst;
			if (row > 0 && row <= mEntries.Count) return mEntries[row - 1];
			int dp = row - 1 - mEntries.Count;
			return dp >= 0 && dp < mDownPayments.Count ? mDownPayments[dp] : null;
		}

		private void Fill() {
			VStateGrid grid = Grid;
			if (grid.IsCurrentCellInEditMode) return;
			List<NominalLedgerEntry> lines = new[] { mFirst }.Concat(mEntries).Concat(mDownPayments).ToList();
			grid.BeginUpdate();
			try {
				grid.ClearRows();
				grid.SetRowCount(lines.Count + (mEditable ? 1 : 0));
				for (int row = 0; row < lines.Count; row++) {
					NominalLedgerEntry e = lines[row];
					TaxCode code = e.GetTaxCode();
					grid.SetCellValue(ACCOUNT, row, e.GetAccount().GetCode());
					grid.SetCellValue(DESCRIPTION, row, e.GetDescription());
					grid.SetCellValue(DEBIT, row, e.Data.GetDecimal("Debit"));
					grid.SetCellValue(CREDIT, row, e.Data.GetDecimal("Credit"));
					grid.SetCellValue(TAXCODE, row, code == null ? "" : code.GetCode());
					grid.SetCellValue(TAXAMOUNT, row, e.Data.GetDecimal("TaxAmount"));
					grid.SetCellValue(BASEAMOUNT, row, Math.Abs(Signed(e, "Base")));
					grid.SetCellValue(COSTCENTER, row, e.GetCostcenter());
				}
				for (int col = 0; col <= COSTCENTER && mEditable; col++) grid.SetCellValue(col, lines.Count, "");
			} finally {
				grid.EndUpdate();
			}
			VStateGrid tax = mPanel.TaxGrid;
			List<NominalLedgerEntry> taxes = mTaxEntries.Concat(mDownPaymentTaxes).ToList();
			tax.BeginUpdate();
			try {
				tax.ClearRows();
				tax.SetRowCount(taxes.Count);
				for (int row = 0; row < taxes.Count; row++) {
					NominalLedgerEntry t = taxes[row];
					TaxCode code = t.GetTaxCode();
					tax.SetCellValue(0, row, code == null ? "" : code.GetCode());
					tax.SetCellValue(1, row, t.Data.GetDecimal("TaxRate"));
					tax.SetCellValue(2, row, t.Data.GetDecimal("TaxBase"));
					tax.SetCellValue(3, row, t.GetTaxAmount());
					tax.SetCellValue(4, row, t.GetAccount().GetCode());
				}
			} finally {
				tax.EndUpdate();
			}
		}

		private void Refresh() { RecalculateTax(); Fill(); }

		/// <summary>Refills the grid once the grid's own event is over, then tells the listeners.</summary>
		private void RefreshLater(int what) {
			if (mRefreshPending) return;
			mRefreshPending = true;
			Action run = () => { mRefreshPending = false; Refresh(); Notify(what); };
			if (Grid.IsHandleCreated) Grid.BeginInvoke(run); else run();
		}

		public override bool GridIsCellEditable(int col, int row) {
			if (!mEditable || row < 0) return false;
			NominalLedgerEntry e = LineAt(row);
			if (e == mFirst) return col == DESCRIPTION;
			if (e != null && e.IsDownPayment()) return false;
			return col != TAXAMOUNT && col != BASEAMOUNT && (col != TAXCODE || mFixTaxCode == null) && (e != null || col == ACCOUNT);
		}

		public override bool GridSetSelected(int row) { return row >= 0; }

		public override void GridGetFormat(int col, int row, ref VFormatType format, ref int decimalPlaces) {
			format = col == DEBIT || col == CREDIT || col == TAXAMOUNT || col == BASEAMOUNT ? VFormatType.F_DECIMAL : VFormatType.F_NONE;
			decimalPlaces = mCurrency == null ? 2 : Math.Max(0, -mCurrency.DecimalPlaces);
		}

		/// <summary>Takes an edited cell into its line: an account code must exist in the company, an amount must be a number.</summary>
		public override void GridEditorExit(int col, int row, ref string value, ref bool valid) {
			string text = (value ?? "").Trim();
			NominalLedgerEntry e = LineAt(row);
			if (col == ACCOUNT) {
				NominalLedgerItemMedium account = NominalLedgerItemMedium.GetByCode(CompanyId(), text);
				if (account == null) { valid = false; mDocumentController?.ShowException(new VException("NominalLedgerSplit", 4, "The account " + text + " does not exist.")); return; }
				if (e == null) { e = NewLine(account); mEntries.Add(e); mAutoLine = false; }
				e.SetAccount(account);
				value = account.GetCode();
			} else if (e == null) {
				valid = false;
			} else if (col == DEBIT || col == CREDIT) {
				decimal amount;
				if (!VCellFormatter.TryParseDecimal(text.Length == 0 ? "0" : text, out amount)) { valid = false; return; }
				e.Data.Set(col == DEBIT ? "Debit" : "Credit", amount);
				if (amount != 0m) e.Data.Set(col == DEBIT ? "Credit" : "Debit", 0m);
				mAutoLine = false;
			} else if (col == DESCRIPTION) {
				e.SetDescription(text);
			} else if (col == COSTCENTER) {
				e.SetCostcenter(text);
			} else if (col == TAXCODE) {
				int index = mTaxCodes == null ? -1 : mTaxCodes.IndexOf(text);
				if (text.Length > 0 && index < 0) { valid = false; return; }
				SetLineTaxCode(e, index);
			}
			RefreshLater(col == DESCRIPTION && e == (mEntries.Count > 0 ? mEntries[0] : null) ? DESCRIPTION_CHANGED : UPDATE_ALL);
		}

		public override void GridComboBoxDataChanged(int col, int row, int index) {
			NominalLedgerEntry e = LineAt(row);
			if (col != TAXCODE || e == null || e == mFirst) return;
			SetLineTaxCode(e, index);
			RefreshLater(UPDATE_ALL);
		}

		private void SetLineTaxCode(NominalLedgerEntry e, int index) {
			TaxCode code = null;
			if (mTaxCodes != null && index > 0) mTaxCodes.GetTaxCode(ref code, index);
			e.SetTaxCode(code == null || code.IsNew() ? null : code);
		}

		public override void GridAutoAddRow(int row) { Fill(); }
	}
}
