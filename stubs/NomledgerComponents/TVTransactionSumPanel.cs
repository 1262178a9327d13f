// Replacement of the NomledgerComponents library for this module: the sums under a transaction: debit, credit and out of balance of its
// split, and the count and total of its batch.
using System.Globalization;
using System.Windows.Forms;
using NomledgerWrapper;
using VarCom10;

namespace NomledgerComponents {
	public partial class TVTransactionSumPanel : UserControl {
		public TVEdit DebitSumEdit = new TVEdit { ReadOnly = true, TextAlign = HorizontalAlignment.Right };
		public TVEdit CreditSumEdit = new TVEdit { ReadOnly = true, TextAlign = HorizontalAlignment.Right };
		public TVEdit OutOfBalanceEdit = new TVEdit { ReadOnly = true, TextAlign = HorizontalAlignment.Right };
		public TVEdit BatchCountEdit = new TVEdit { ReadOnly = true, TextAlign = HorizontalAlignment.Right };
		public TVEdit BatchTotalEdit = new TVEdit { ReadOnly = true, TextAlign = HorizontalAlignment.Right };
		private TransactionSumData mData;
		private bool mShowBatch;

		public TVTransactionSumPanel() {
			Width = 960; Height = PanelLayout.RowHeight + 4;
			TVEdit[] fields = { DebitSumEdit, CreditSumEdit, OutOfBalanceEdit, BatchCountEdit, BatchTotalEdit };
			string[] labels = { "Debit", "Credit", "Out of balance", "Batch entries", "Batch total" };
			for (int i = 0; i < fields.Length; i++) PanelLayout.Add(this, labels[i], fields[i], 0, 100, 4 + i * 192, 88);
		}

		/// <summary>Shows the sums (blank without a split) and, when showBatch, the batch figures.</summary>
		public void SetTransactionSumData(TransactionSumData data, bool showBatch) {
			mData = data;
			mShowBatch = showBatch;
			NomledgerComponents.SumTotals totals = data == null ? null : data.Totals;
			string currency = totals == null || totals.mCurrency == null ? "" : " " + totals.mCurrency.Code;
			DebitSumEdit.Text = totals == null ? "" : Format(totals.mDebitSum.ToDecimal()) + currency;
			CreditSumEdit.Text = totals == null ? "" : Format(totals.mCreditSum.ToDecimal()) + currency;
			OutOfBalanceEdit.Text = totals == null ? "" : Format(totals.mOutOfBalanceSum.ToDecimal()) + currency;
			bool batch = showBatch && data != null && data.HasBatch;
			BatchCountEdit.Text = batch ? data.BatchCount.ToString() : "";
			BatchTotalEdit.Text = batch ? Format(data.BatchTotal.ToDecimal()) : "";
		}

		private static string Format(decimal value) { return value.ToString("#,##0.00", CultureInfo.CurrentCulture); }

		/// <summary>Shows the sums again in the current culture's number format.</summary>
		public void LocaleChanged() { SetTransactionSumData(mData, mShowBatch); }
	}
}
