// Replacement of the NomledgerStringLists library for this module: the financial years of a company for a combo box.
using FrameworkWrapper;
using NomledgerWrapper;

namespace NomledgerStringLists {
	public partial class FinancialYearStringList : VarCom10.TVStringList {
		private readonly string mOidCompany;
		private readonly bool mWithAll;

		/// <param name="withAll">entry 0 is "" standing for all years</param>
		public FinancialYearStringList(CompanyShort company, bool withAll) {
			mOidCompany = company == null ? "" : (string)company.ObjectID;
			mWithAll = withAll;
			Fill();
		}

		protected override void Fill() {
			if (mWithAll) Add("", null);
			foreach (FinancialYear year in FinancialYear.GetFinancialYears(mOidCompany)) Add(year.GetCode(), year);
		}

		/// <summary>The year at index (null for the "all years" entry).</summary>
		public FinancialYear GetObject(ref int index) {
			FinancialYear year = (FinancialYear)GetObjectAt(index);
			return year == null ? null : new FinancialYear(year);
		}

		public int GetIndexOf(FinancialYear year) {
			return year == null ? (mWithAll ? 0 : -1) : FindIndex(o => ((FinancialYear)o).Id == year.Id);
		}
	}
}
