// Replacement of the PersonalAccWrapper library for this module: the balance of a personal account, summed from its open items (openitems table).
using System;
using System.Linq;
using BaseWrapper;
using FrameworkWrapper;
using NomledgerWrapper;
using Stubs;

namespace PersonalAccWrapper {
	public partial class PersonalBalance {
		/// <summary>The open balance of an account up to the end of the financial year: in the base currency when the currency is
		/// the company's base currency (or none), else of the items in that currency. referenceNumber / orderNumber narrow it when set.</summary>
		public static Balance GetBalance(FinancialYear financialYear, PersonalAccountShort account, VCurrency currency, string referenceNumber, string orderNumber) {
			string company = account.R.Get("CompanyId");
			string code = currency == null || currency.Code == PaData.BaseCurrency(company) ? null : currency.Code;
			DateTime? until = financialYear == null || financialYear.IsNew() ? null : PaData.FinancialYearEnd(PaData.S(financialYear.GetObjectID()));
			Balance b = new Balance();
			b.BalanceValue = new VFixed(OpenBalance(account.R.Id, code, until, referenceNumber, orderNumber));
			return b;
		}

		/// <summary>Sum of the open amounts of an account's items (base amounts when currencyCode is null) with a document date up to until.</summary>
		internal static decimal OpenBalance(string accountId, string currencyCode, DateTime? until, string referenceNumber = "", string orderNumber = "") {
			return Store.Where("openitems", r => r.Get("AccountId") == accountId
					&& (currencyCode == null || r.Get("Currency") == currencyCode)
					&& (!until.HasValue || (r.GetDate("DocumentDate") ?? DateTime.MinValue) <= until.Value)
					&& (string.IsNullOrEmpty(referenceNumber) || r.Get("ReferenceNumber") == referenceNumber)
					&& (string.IsNullOrEmpty(orderNumber) || r.Get("ProcessId") == orderNumber))
				.Sum(r => r.GetDecimal(currencyCode == null ? "BaseOpenAmount" : "OpenAmount"));
		}
	}
}
