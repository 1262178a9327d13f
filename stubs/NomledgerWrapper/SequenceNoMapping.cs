// Replacement of the NomledgerWrapper library for this module: the number series of a document type per financial year (table numberseries).
using System.Linq;
using BaseWrapper;
using PersonalAccWrapper;
using Stubs;

namespace NomledgerWrapper {
	public partial class SequenceNoMapping {
		/// <summary>Complete when the series of the year, type and category numbers the documents itself (the number cannot be typed).</summary>
		public static CompleteType IsNumberComplete(ObjectID oidFinancialYear, DocumentType documentType, TransactionCategoryEnum category) {
			Record series = FindSeries(oidFinancialYear, documentType, category);
			return series != null && series.GetBool("Complete") ? CompleteType.Complete : CompleteType.NotComplete;
		}

		/// <summary>The number the series would give next ("" when there is no series); the series is not advanced.</summary>
		public static NativeString GetNextSequenceNumber(FinancialYear financialYear, DocumentType documentType, TransactionCategoryEnum category, VDate date) {
			Record series = FindSeries(financialYear == null ? null : financialYear.GetObjectID(), documentType, category);
			return new NativeString(series == null ? "" : Format(series, NextFree(series)));
		}

		/// <summary>Gives the next number of the series and advances it ("" when there is no series).</summary>
		public static string TakeNextSequenceNumber(FinancialYear financialYear, DocumentType documentType, TransactionCategoryEnum category, VDate date) {
			Record series = FindSeries(financialYear == null ? null : financialYear.GetObjectID(), documentType, category);
			if (series == null) return "";
			int next = NextFree(series);
			series.Set("NextNumber", next + 1);
			return Format(series, next);
		}

		/// <summary>The category as the Category column names it (by value, as the enum has several spellings).</summary>
		public static string CategoryName(TransactionCategoryEnum category) {
			return new[] { "AR_INVOICE", "AR_CREDITNOTE", "AP_INVOICE", "AP_CREDITNOTE" }[(int)category];
		}

		private static string Format(Record series, int number) {
			return series.Get("Prefix") + number.ToString().PadLeft(series.GetInt("Digits"), '0');
		}

		/// <summary>The series' next number that no stored transaction of its year and document type carries (a typed number may have used it).</summary>
		private static int NextFree(Record series) {
			int next = series.GetInt("NextNumber");
			while (IsUsed(series.Get("DocumentTypeId"), series.Get("FinancialYearId"), Format(series, next), "")) next++;
			return next;
		}

		/// <summary>Whether a stored transaction of the document type and year other than the one with ownId carries the number.</summary>
		public static bool IsUsed(string documentTypeId, string financialYearId, string number, string ownId) {
			return Store.Where("transactions", r => r.Get("SequenceNumber") == number && r.Get("DocumentTypeId") == documentTypeId
				&& r.Get("FinancialYearId") == financialYearId && r.Id != ownId).Any();
		}

		/// <summary>The stored series row (changes to it change the store); one for the category wins over one for all categories.</summary>
		private static Record FindSeries(ObjectID oidFinancialYear, DocumentType documentType, TransactionCategoryEnum category) {
			if (oidFinancialYear == null || oidFinancialYear.IsEmpty() || documentType == null || documentType.IsNew()) return null;
			return Store.Where("numberseries", r => r.Get("FinancialYearId") == (string)oidFinancialYear && r.Get("DocumentTypeId") == documentType.Id
					&& (r.Get("Category") == CategoryName(category) || r.Get("Category") == ""))
				.OrderBy(r => r.Get("Category") == "" ? 1 : 0).FirstOrDefault();
		}
	}
}
