// Replacement of the NomledgerWrapper library for this module: a financial year of a company with its periods (tables financialyears, periods).
using System;
using System.Collections.Generic;
using System.Linq;
using BaseWrapper;
using Stubs;

namespace NomledgerWrapper {
	public partial class FinancialYear : StoreObject {
		public FinancialYear() { }
		public FinancialYear(FinancialYear other) : base(other == null ? null : other.Data) { }
		public FinancialYear(Record row) : base(row) { }

		public static FinancialYear GetFinancialYear(string id) {
			Record row = Store.Get("financialyears", id);
			return row == null ? null : new FinancialYear(row);
		}

		/// <summary>The company's years, the earliest first.</summary>
		public static List<FinancialYear> GetFinancialYears(string companyId) {
			return Store.Where("financialyears", r => r.Get("CompanyId") == companyId)
				.OrderBy(r => r.GetDate("StartDate")).Select(r => new FinancialYear(r)).ToList();
		}

		/// <summary>The company's year that contains date, or null.</summary>
		public static FinancialYear GetFinancialYear(string companyId, VDate date) {
			return GetFinancialYears(companyId).FirstOrDefault(y => y.Contains(date));
		}

		public VString GetCode() { return new VString(Data.Get("Code")); }
		public string GetCompanyId() { return Data.Get("CompanyId"); }
		public VDate GetStartDate() { return GetVDate("StartDate"); }
		public VDate GetEndDate() { return GetVDate("EndDate"); }
		public bool IsClosed() { return Data.GetBool("Closed"); }

		public bool Contains(VDate date) {
			if (IsNew() || date == null || date.IsEmpty()) return false;
			DateTime d = date.ToDateTime();
			return d >= Data.GetDate("StartDate") && d <= Data.GetDate("EndDate");
		}

		/// <summary>True when this year starts on or after other's start.</summary>
		public bool AfterOrEqual(FinancialYear other) {
			return other != null && Data.GetDate("StartDate") >= other.Data.GetDate("StartDate");
		}

		public List<FinancialPeriod> GetPeriods() {
			return Store.Where("periods", r => r.Get("FinancialYearId") == Data.Id)
				.OrderBy(r => r.GetInt("Number")).Select(r => new FinancialPeriod(r)).ToList();
		}

		/// <summary>The period that contains date, or null.</summary>
		public FinancialPeriod GetPeriod(VDate date) {
			return GetPeriods().FirstOrDefault(p => p.Contains(date));
		}

		public override string ToString() { return Data.Get("Code"); }
	}

	/// <summary>A period (month) of a financial year.</summary>
	public class FinancialPeriod : StoreObject {
		public FinancialPeriod(Record row) : base(row) { }
		public int Number { get { return Data.GetInt("Number"); } }
		public VDate StartDate { get { return GetVDate("StartDate"); } }
		public VDate EndDate { get { return GetVDate("EndDate"); } }
		public bool Contains(VDate date) {
			if (date == null || date.IsEmpty()) return false;
			DateTime d = date.ToDateTime();
			return d >= Data.GetDate("StartDate") && d <= Data.GetDate("EndDate");
		}
		public override string ToString() { return Number.ToString("00"); }
	}
}
