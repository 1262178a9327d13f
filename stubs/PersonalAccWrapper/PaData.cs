// Replacement of the PersonalAccWrapper library for this module: conversions between the store's plain values and the wrapper types.
using System;
using System.Collections.Generic;
using System.Linq;
using BaseWrapper;
using Stubs;

namespace PersonalAccWrapper {
	internal static class PaData {
		public static VDate D(DateTime? d) { return new VDate(d); }
		public static DateTime? D(VDate v) {
			if (v == null || v.IsEmpty()) return null;
			DateTime d = v.ToDateTime();
			return d == DateTime.MinValue ? (DateTime?)null : d;
		}
		public static DateTime? D(DateTime d) { return d == DateTime.MinValue ? (DateTime?)null : d; }
		public static VDate Date(this Record r, string c) { return D(r.GetDate(c)); }
		public static VFixed Fix(this Record r, string c) { return new VFixed(r.GetDecimal(c)); }
		public static decimal Dec(VFixed f) { return f == null ? 0m : f.ToDecimal(); }
		public static string S(VString s) { return s == null ? "" : (string)s; }
		public static string S(ObjectID o) { return o == null ? "" : (string)o; }
		public static void SetDate(this Record r, string c, VDate v) { r.Set(c, D(v)); }

		/// <summary>An enum value by its name in the data (any spelling of the enum), else the fallback.</summary>
		public static T Enum<T>(string name, T fallback) where T : struct {
			T value;
			return System.Enum.TryParse(name, true, out value) ? value : fallback;
		}

		public static FrameworkWrapper.VCurrency Currency(string code) {
			return string.IsNullOrEmpty(code) ? null : FrameworkWrapper.VCurrency.GetCurrency(code);
		}

		public static string CompanyId(FrameworkWrapper.CompanyShort c) { return c == null ? "" : S(c.ObjectID); }

		/// <summary>The base currency code of a company.</summary>
		public static string BaseCurrency(string companyId) {
			FrameworkWrapper.CompanyShort c = string.IsNullOrEmpty(companyId) ? null : FrameworkWrapper.CompanyShort.GetCompanyShort(new ObjectID(companyId));
			return c?.BaseCurrency?.Code ?? "";
		}

		public static int DecimalPlaces(string currencyCode) {
			FrameworkWrapper.VCurrency c = Currency(currencyCode);
			return c == null ? -2 : c.DecimalPlaces;
		}

		/// <summary>The rate in percent of a company's tax code at a date (0 for an unknown code).</summary>
		public static decimal TaxRate(string companyId, string taxCode, VDate date) {
			NomledgerWrapper.TaxCode t = NomledgerWrapper.TaxCode.GetTaxCode(companyId, taxCode);
			return t == null ? 0m : t.GetTaxRate(date).GetRate().ToDecimal();
		}

		public static VException Error(string domain, int number) { return VExceptionMgr.GetException(domain, number); }

		/// <summary>The last day of a financial year (financialyears table, EndDate).</summary>
		public static DateTime? FinancialYearEnd(string id) {
			Record fy = Store.Get("financialyears", id);
			if (fy == null) return null;
			return fy.GetDate("EndDate");
		}

		public static NomledgerWrapper.TaxCode TaxCode(string companyId, string code) { return NomledgerWrapper.TaxCode.GetTaxCode(companyId, code); }
		public static NomledgerWrapper.NominalLedgerItemMedium NlAccount(string companyId, string code) { return NomledgerWrapper.NominalLedgerItemMedium.GetByCode(companyId, code); }
	}
}
