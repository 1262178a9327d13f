// Replacement of the PersonalAccWrapper library for this module: a down-payment request of a customer (downpaymentrequests table) and the down-payment lookups of a final invoice.
using System;
using System.Collections.Generic;
using System.Linq;
using BaseWrapper;
using FrameworkWrapper;
using NomledgerWrapper;
using Stubs;

namespace PersonalAccWrapper {
	/// <summary>Columns: Id, CompanyId, AccountId, ProcessId (order number), ReferenceNumber, DocumentDate, DueDate, Currency,
	/// OriginalAmount, OpenAmount (gross), TaxCode, Note, FinalInvoiceId (the final invoice that settled it).</summary>
	public partial class DownPaymentRequestData {
		internal Record R;

		internal DownPaymentRequestData(Record r) { R = new Record(r); if (R.Get("SettlementAmount").Length == 0) R.Set("SettlementAmount", R.GetDecimal("OpenAmount")); }
		public DownPaymentRequestData(DownPaymentRequestData other) { R = new Record(other.R); }

		public static DownPaymentRequestDataCallback GetDownPaymentRequestDatas(DownPaymentRequestDataFilter filter) {
			DownPaymentRequestDataFilter f = new DownPaymentRequestDataFilter(filter);
			return new DownPaymentRequestDataCallback(Store.Where("downpaymentrequests", r => f.Matches(r, "FinalInvoiceId")).OrderBy(r => r.GetDate("DueDate")).ToList(),
				r => new DownPaymentRequestData(r));
		}

		public static DownPaymentOpenItemDataCallback GetDownPaymentOpenItemDatas(DownPaymentRequestDataFilter filter) {
			DownPaymentRequestDataFilter f = new DownPaymentRequestDataFilter(filter);
			return new DownPaymentOpenItemDataCallback(Store.Where("openitems", r => r.GetBool("DownPayment") && f.Matches(r, "SettledBy")).OrderBy(r => r.GetDate("DocumentDate")).ToList(),
				r => new DownPaymentOpenItemData(r));
		}

		/// <summary>For each settled down-payment item, the lines a final invoice takes over: the personal account line for the settled
		/// gross amount, the net amount on the intermediate down-payment account and the tax (rate of the item's tax code at the date).</summary>
		public static List<DownPaymentData> GetDownPaymentDatas(ConversionRate rate, VDate date, ObjectID financialYearOid, List<DownPaymentOpenItemData> items) {
			return (items ?? new List<DownPaymentOpenItemData>()).Select(i => new DownPaymentData(rate, date, i)).ToList();
		}

		private decimal Rate() { return PaData.TaxRate(R.Get("CompanyId"), R.Get("TaxCode"), R.Date("DocumentDate")); }
		public string GetProcessID() { return R.Get("ProcessId"); }
		public string GetReferenceNumber() { return R.Get("ReferenceNumber"); }
		public VDate GetDocumentDate() { return R.Date("DocumentDate"); }
		public VDate GetDueDate() { return R.Date("DueDate"); }
		public string GetCurrencyCode() { return R.Get("Currency"); }
		public VFixed GetOriginalAmount() { return R.Fix("OriginalAmount"); }
		public VFixed GetOpenAmount() { return R.Fix("OpenAmount"); }
		public VFixed GetSettlementAmount() { return R.Fix("SettlementAmount"); }
		public VFixed GetTaxAmount() { return new VFixed(Math.Round(R.GetDecimal("OpenAmount") * Rate() / (100m + Rate()), 2, MidpointRounding.AwayFromZero)); }
		public VFixed GetNetAmount() { return new VFixed(R.GetDecimal("OpenAmount") - GetTaxAmount().ToDecimal()); }
		public string GetTaxCode() { return R.Get("TaxCode"); }
		public string GetNote() { return R.Get("Note"); }
		public int GetDecimalplaces() { return PaData.DecimalPlaces(R.Get("Currency")); }
	}
}
