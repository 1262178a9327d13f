// Replacement of the NomledgerWrapper library for this module: a tax code of a company with its accounts and its rates by date (tables taxcodes, taxrates).
using System;
using System.Collections.Generic;
using System.Linq;
using BaseWrapper;
using Stubs;

namespace NomledgerWrapper {
	public partial class TaxCode : StoreObject {
		private VDate mDate = new VDate();

		public TaxCode() { }
		public TaxCode(TaxCode other) : base(other == null ? null : other.Data) { if (other != null) mDate = new VDate(other.mDate); }
		public TaxCode(Record row) : base(row) { }

		public static TaxCode GetTaxCode(string id) {
			Record row = Store.Get("taxcodes", id);
			return row == null ? null : new TaxCode(row);
		}

		public static TaxCode GetTaxCode(string companyId, string code) {
			Record row = Store.Where("taxcodes", r => r.Get("CompanyId") == companyId && r.Get("Code") == code).FirstOrDefault();
			return row == null ? null : new TaxCode(row);
		}

		public static List<TaxCode> GetTaxCodes(string companyId) {
			return Store.Where("taxcodes", r => r.Get("CompanyId") == companyId).Select(r => new TaxCode(r)).ToList();
		}

		public string GetCode() { return Data.Get("Code"); }
		public string GetDescription() { return Data.Get("Description"); }
		/// <summary>NORMAL, ECSALE, ECPURCHASE, MANUAL or USETAX.</summary>
		public string GetKind() { return Data.Get("Kind") == "" ? "NORMAL" : Data.Get("Kind"); }
		public bool IsOutput() { return Data.Get("OutputAccount") != ""; }
		public bool IsInput() { return Data.Get("InputAccount") != ""; }

		/// <summary>The tax account of the input (purchase) or output (sales) side; null when the code has none there.</summary>
		public NominalLedgerItemMedium GetAccount(bool input) {
			return NominalLedgerItemMedium.GetByCode(Data.Get("CompanyId"), Data.Get(input ? "InputAccount" : "OutputAccount"));
		}

		public bool IsValidAt(VDate date) {
			if (date == null || date.IsEmpty()) return true;
			DateTime d = date.ToDateTime();
			DateTime? from = Data.GetDate("ValidFrom"), to = Data.GetDate("ValidTo");
			return (from == null || d >= from) && (to == null || d <= to);
		}

		/// <summary>The date GetTaxRate() looks the rate up for; empty means today.</summary>
		public void SetDate(VDate date) { mDate = new VDate(date); }

		public TaxRate GetTaxRate() { return GetTaxRate(mDate); }

		/// <summary>The rate valid at date (today when empty): the one with the latest ValidFrom not after it.</summary>
		public TaxRate GetTaxRate(VDate date) {
			DateTime d = date == null || date.IsEmpty() ? Today : date.ToDateTime();
			List<Record> rates = Store.Where("taxrates", r => r.Get("TaxCodeId") == Data.Id).OrderBy(r => r.GetDate("ValidFrom")).ToList();
			Record row = rates.LastOrDefault(r => (r.GetDate("ValidFrom") ?? DateTime.MinValue) <= d) ?? rates.FirstOrDefault();
			return new TaxRate(row);
		}

		public TaxCodeShort GetTaxCodeShort() { return new TaxCodeShort(Data); }

		public override string ToString() { return GetCode() + " - " + GetDescription(); }
	}
}
