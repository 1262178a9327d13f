// Replacement of the NomledgerHelpers library for this module: the accounting context of a state: company, date, financial year,
// finance setup, base currency and jurisdiction.
using System;
using BaseWrapper;
using FrameworkWrapper;
using NomledgerWrapper;

namespace NomledgerHelpers {
	public partial class VAccountingStateHelper : IDisposable {
		private CompanyShort mCompany;
		private VDate mDate = new VDate(DateTime.Today);
		private FinancialYear mFinancialYear;
		private FinanceSetup mFinanceSetup;
		private readonly VarCom10.VDocumentController mController;

		public VAccountingStateHelper() { }
		/// <summary>Until a company is set, GetCompanyShort answers the controller's current company.</summary>
		public VAccountingStateHelper(VarCom10.VDocumentController controller) { mController = controller; }

		public bool HasExistingCompany() { return mCompany != null && mCompany.ObjectID != null && !mCompany.ObjectID.IsEmpty(); }

		/// <summary>True when company is another one than the helper's (or the helper has none yet).</summary>
		public bool CheckCompany(CompanyShort company) {
			return !HasExistingCompany() || company == null || (string)company.ObjectID != (string)mCompany.ObjectID;
		}

		/// <summary>Takes the company; its year becomes the one containing the helper's date.</summary>
		public void SetCompanyShort(CompanyShort company) {
			mCompany = company;
			mFinanceSetup = null;
			mFinancialYear = null;
		}

		public CompanyShort GetCompanyShort() {
			if (HasExistingCompany()) return mCompany;
			CompanyShort current = mController == null ? null : mController.GetCurrentCompany();
			if (current == null) throw new VAccountingStateHelperException("No company is selected.");
			return current;
		}

		public string GetCompanyId() { return GetCompanyShort().ObjectID; }
		private bool HasCompany() { return HasExistingCompany() || (mController != null && mController.GetCurrentCompany() != null); }
		public Company GetCompany() { return Company.GetCompany(GetCompanyShort().ObjectID); }
		public Jurisdiction GetJurisdiction() { return new Jurisdiction(GetCompanyShort().Jurisdiction); }

		public VCurrency GetBaseCurrency() { return GetCompanyShort().BaseCurrency ?? CompanyShort.GetCompanyShort(GetCompanyId()).BaseCurrency; }

		/// <summary>Sets the date (empty = today) and moves to the year that contains it, when the company has one.</summary>
		public void SetDate(VDate date) {
			mDate = date == null || date.IsEmpty() ? new VDate(DateTime.Today) : new VDate(date);
			FinancialYear year = HasCompany() ? FinancialYear.GetFinancialYear(GetCompanyId(), mDate) : null;
			if (year != null) mFinancialYear = year;
		}

		public VDate GetDate() { return new VDate(mDate); }

		public void SetFinancialYear(FinancialYear financialYear) {
			mFinancialYear = financialYear == null || financialYear.IsNew() ? null : new FinancialYear(financialYear);
		}

		/// <summary>The year set, else the company's year containing the date.</summary>
		public FinancialYear GetFinancialYear() {
			if (mFinancialYear == null || mFinancialYear.GetCompanyId() != GetCompanyId()) mFinancialYear = FinancialYear.GetFinancialYear(GetCompanyId(), mDate);
			if (mFinancialYear == null) throw new VAccountingStateHelperException("No financial year contains " + mDate + ".");
			return mFinancialYear;
		}

		public FinanceSetup GetFinanceSetup() {
			if (mFinanceSetup == null || mFinanceSetup.GetCompanyId() != GetCompanyId()) mFinanceSetup = FinanceSetup.GetFinanceSetup(GetCompanyId());
			return mFinanceSetup;
		}

		public void Dispose() { }
	}
}
