// Replacement of the NomledgerWrapper library for this module: a nominal (general ledger) account of a company (table nominalaccounts).
using System.Collections.Generic;
using System.Linq;
using Stubs;

namespace NomledgerWrapper {
	public partial class NominalLedgerItemMedium : StoreObject {
		public NominalLedgerItemMedium() { }
		public NominalLedgerItemMedium(NominalLedgerItemMedium other) : base(other == null ? null : other.Data) { }
		public NominalLedgerItemMedium(Record row) : base(row) { }

		public static NominalLedgerItemMedium Get(string id) {
			Record row = Store.Get("nominalaccounts", id);
			return row == null ? null : new NominalLedgerItemMedium(row);
		}

		/// <summary>The company's account with that code, or null.</summary>
		public static NominalLedgerItemMedium GetByCode(string companyId, string code) {
			if (string.IsNullOrEmpty(code)) return null;
			Record row = Store.Where("nominalaccounts", r => r.Get("CompanyId") == companyId && r.Get("Code") == code).FirstOrDefault();
			return row == null ? null : new NominalLedgerItemMedium(row);
		}

		public static List<NominalLedgerItemMedium> GetAccounts(string companyId) {
			return Store.Where("nominalaccounts", r => r.Get("CompanyId") == companyId).OrderBy(r => r.Get("Code")).Select(r => new NominalLedgerItemMedium(r)).ToList();
		}

		public string GetCode() { return Data.Get("Code"); }
		public string GetDescription() { return Data.Get("Description"); }
		public string GetCompanyId() { return Data.Get("CompanyId"); }

		/// <summary>The account with the same code in the given company (a new, empty account when it has none).</summary>
		public NominalLedgerItemMedium GetNominalLedgerItemMedium(FrameworkWrapper.CompanyShort company) {
			if (company == null || GetCompanyId() == (string)company.ObjectID) return new NominalLedgerItemMedium(this);
			return GetByCode(company.ObjectID, GetCode()) ?? new NominalLedgerItemMedium();
		}

		public override string ToString() { return GetCode() + " " + GetDescription(); }
	}
}
