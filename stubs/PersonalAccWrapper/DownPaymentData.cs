// Replacement of the PersonalAccWrapper library for this module: the lines a final invoice takes over for one settled down payment.
using System;
using System.Collections.Generic;
using System.Linq;
using BaseWrapper;
using FrameworkWrapper;
using NomledgerWrapper;
using Stubs;

namespace PersonalAccWrapper {
	public partial class DownPaymentData {
		internal List<DownPaymentOpenItemData> Items = new List<DownPaymentOpenItemData>();
		private NominalLedgerEntry mPAEntry;
		private readonly List<NominalLedgerEntry> mEntries = new List<NominalLedgerEntry>(), mTaxEntries = new List<NominalLedgerEntry>();

		/// <summary>Settling a customer's down payment (a negative item) credits the customer and debits the intermediate account and the
		/// tax; a supplier's the other way round. Base amounts at the rate.</summary>
		internal DownPaymentData(ConversionRate rate, VDate date, DownPaymentOpenItemData item) {
			Items.Add(new DownPaymentOpenItemData(item));
			decimal gross = Math.Abs(item.SettlementAmount);
			NomledgerWrapper.TaxCode code = PaData.TaxCode(item.CompanyId, item.TaxCodeCode);
			decimal percent = code == null ? 0m : code.GetTaxRate(date).GetRate().ToDecimal();
			decimal tax = Math.Round(gross * percent / (100m + percent), 2, MidpointRounding.AwayFromZero);
			Record account = Store.Get("personalaccounts", item.AccountId) ?? new Record();
			bool customer = PersonalAccount.IsCustomer(account);
			Record setup = Store.Where("financesetups", r => r.Get("CompanyId") == item.CompanyId).FirstOrDefault() ?? new Record();
			mPAEntry = Line(rate, item, PaData.NlAccount(item.CompanyId, account.Get("ControlAccount")), gross, !customer);
			mPAEntry.SetPAEntry(1);
			mEntries.Add(Line(rate, item, PaData.NlAccount(item.CompanyId, setup.Get("IntermediateAccount")), gross - tax, customer));
			if (tax != 0m) {
				NominalLedgerEntry t = Line(rate, item, code.GetAccount(!customer), tax, customer);
				t.SetTaxCode(code);
				t.SetTaxAmount(new VFixed(tax));
				t.Data.Set("TaxRate", percent);
				t.Data.Set("TaxBase", gross - tax);
				mTaxEntries.Add(t);
			}
		}

		private static NominalLedgerEntry Line(ConversionRate rate, DownPaymentOpenItemData item, NominalLedgerItemMedium account, decimal amount, bool debit) {
			NominalLedgerEntry e = new NominalLedgerEntry();
			e.SetAccount(account);
			decimal baseAmount = Math.Round(rate == null ? amount : rate.ToBase(amount), 2, MidpointRounding.AwayFromZero);
			e.Data.Set(debit ? "Debit" : "Credit", amount);
			e.Data.Set(debit ? "BaseDebit" : "BaseCredit", baseAmount);
			e.SetDescription(item.ReferenceNumber + " " + item.ProcessId);
			e.SetDownPayment(true);
			e.Data.Set("DownPaymentItemId", item.ObjectID);
			return e;
		}

		public NominalLedgerEntry GetPAEntry() { return new NominalLedgerEntry(mPAEntry); }
		public List<NominalLedgerEntry> GetNominalLedgerEntries() { return mEntries.Select(e => new NominalLedgerEntry(e)).ToList(); }
		public List<NominalLedgerEntry> GetNominalLedgerTaxEntries() { return mTaxEntries.Select(e => new NominalLedgerEntry(e)).ToList(); }
		public List<DownPaymentOpenItemData> GetDownPaymentOpenItemDatas() { return Items.Select(i => new DownPaymentOpenItemData(i)).ToList(); }
		/// <summary>True when the line is one of this down payment's lines (copies included).</summary>
		public bool Contains(NominalLedgerEntry entry) {
			return entry != null && Items.Any(i => i.ObjectID.Length > 0 && entry.Data.Get("DownPaymentItemId") == i.ObjectID);
		}
	}
}
