// Replacement of the NomledgerComponents library for this module: the panel of a foreign amount: currency, amount, rate to the base
// currency and base amount; it asks the detail state for the rate and tells it of the user's changes.
using System;
using System.Linq;
using System.Windows.Forms;
using BaseWrapper;
using FrameworkWrapper;
using VarCom10;

namespace NomledgerComponents {
	public partial class TVForeignAmountRateBaseAmountPanel : UserControl {
		public TVComboBox CurrencyComboBox = new TVComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
		public TVNumberField AmountEdit = new TVNumberField { DecimalPlaces = 2 };
		public TVNumberField RateEdit = new TVNumberField { DecimalPlaces = 6 };
		public TVEdit BaseCurrencyText = new TVEdit { ReadOnly = true };
		public TVNumberField BaseAmountEdit = new TVNumberField { DecimalPlaces = 2 };
		/// <summary>After the user changed the currency, amount, rate or base amount, or SetBaseCurrency took the rate again.</summary>
		public event EventHandler Change;

		private IForeignAmountRateBaseAmountInvoiceOrCreditNoteDetailState mState;
		private VCurrency mBaseCurrency, mEnteredCurrency;
		private bool mInverse;
		private decimal mAmount, mRate, mBaseAmount;

		public TVForeignAmountRateBaseAmountPanel() {
			Height = 3 * PanelLayout.RowHeight + 2;
			Width = PanelLayout.LabelWidth + PanelLayout.FieldWidth;
			PanelLayout.Add(this, "Amount", CurrencyComboBox, 0, 60);
			PanelLayout.Add(this, null, AmountEdit, 0, 120, PanelLayout.LabelWidth + 64);
			PanelLayout.Add(this, "Rate", RateEdit, 1, 120);
			PanelLayout.Add(this, null, BaseCurrencyText, 1, 60, PanelLayout.LabelWidth + 124);
			PanelLayout.Add(this, "Base amount", BaseAmountEdit, 2, 120);
			FillCurrencies();
			CurrencyComboBox.SelectionChangeCommitted += delegate { CurrencyPicked(); };
			AmountEdit.TextChanged += delegate { if (AmountEdit.Focused && mState != null) mState.ForeignAmountChanged(AmountEdit.GetFixed()); };
			AmountEdit.Leave += delegate { if (Value(AmountEdit) != mAmount) AmountEntered(); };
			RateEdit.Leave += delegate { if (Value(RateEdit) != mRate) { mRate = Value(RateEdit); UpdateBaseAmount(); OnChange(); } };
			BaseAmountEdit.Leave += delegate { if (Value(BaseAmountEdit) != mBaseAmount) BaseAmountEntered(); };
		}

		private static decimal Value(TVNumberField field) { VFixed value = field.GetFixed(); return value == null ? 0m : value.ToDecimal(); }

		private void FillCurrencies() {
			string selected = CurrencyComboBox.SelectedItem as string;
			CurrencyComboBox.Items.Clear();
			CurrencyComboBox.Items.AddRange(VCurrency.GetCurrencies().Select(c => (object)c.Code).ToArray());
			CurrencyComboBox.SelectedItem = selected;
		}

		private void OnChange() { if (Change != null) Change(this, EventArgs.Empty); }

		public void SetState(IForeignAmountRateBaseAmountInvoiceOrCreditNoteDetailState state) { mState = state; }

		public void SetBaseCurrency(VCurrency currency) {
			mBaseCurrency = currency == null ? null : new VCurrency(currency);
			BaseCurrencyText.Text = currency == null ? "" : currency.Code;
			if (mEnteredCurrency == null) SetEnteredCurrency(currency);
			else {
				// The rate is taken again (for the state's dates); outside an update the state follows it.
				UpdateRate();
				if (mState != null && !mState.GetDocumentController().IsInUpdate()) OnChange();
			}
		}

		/// <summary>Sets the currency (the one it has already keeps the rate shown); outside an update a change of the set currency is told as a picked one (in an update the caller does the follow-up).</summary>
		public void SetEnteredCurrency(VCurrency currency) {
			bool same = mEnteredCurrency != null && currency != null && mEnteredCurrency.IsEqual(currency);
			bool changed = mEnteredCurrency != null && currency != null && !same;
			mEnteredCurrency = currency == null ? null : new VCurrency(currency);
			CurrencyComboBox.SelectedItem = currency == null ? null : currency.Code;
			if (!same) UpdateRate();
			if (changed && mState != null && !mState.GetDocumentController().IsInUpdate()) CurrencyChanged();
		}

		/// <summary>The entered currency; null before any is set.</summary>
		public VCurrency GetEnteredCurrency() { return mEnteredCurrency; }

		public ConversionRate GetConversionRate() { return new ConversionRate(new VFixed(mRate), mInverse); }

		public void GetAmount(ref VFixed amount) { amount = new VFixed(mAmount); }
		public void GetBaseAmount(ref VFixed amount) { amount = new VFixed(mBaseAmount); }

		public void SetAmount(VFixed amount) {
			mAmount = amount == null ? 0m : amount.ToDecimal();
			AmountEdit.SetFixed(mAmount);
			UpdateBaseAmount();
		}

		/// <summary>Shows a stored rate and base amount as they are (no lookup; the state is not told).</summary>
		public void SetForeignCurrencyRate(ForeignCurrencyRate rate) {
			mRate = rate.GetConversionRate().GetRate().ToDecimal();
			mInverse = rate.GetConversionRate().IsInverseRate();
			mBaseAmount = rate.GetBaseTotal().ToDecimal();
			RateEdit.SetFixed(mRate);
			BaseAmountEdit.SetFixed(mBaseAmount);
		}

		/// <summary>Refills the currencies and takes the rate again from the state.</summary>
		public void Reload() {
			FillCurrencies();
			UpdateRate();
		}

		private bool IsForeign() { return mEnteredCurrency != null && mBaseCurrency != null && !mEnteredCurrency.IsEqual(mBaseCurrency); }

		private void UpdateRate() {
			// Until the state sets a base currency, the state's company gives it.
			if (mBaseCurrency == null && mState != null && mState.GetBaseCurrency() != null) { mBaseCurrency = new VCurrency(mState.GetBaseCurrency()); BaseCurrencyText.Text = mBaseCurrency.Code; }
			ConversionRate rate = IsForeign() && mState != null ? mState.GetRateStruct(mEnteredCurrency, mBaseCurrency) : null;
			mRate = rate == null ? 1m : rate.GetRate().ToDecimal();
			mInverse = rate != null && rate.IsInverseRate();
			RateEdit.SetFixed(mRate);
			RateEdit.Enabled = BaseAmountEdit.Enabled = IsForeign();
			UpdateBaseAmount();
		}

		private void UpdateBaseAmount() {
			decimal value = mInverse ? (mRate == 0m ? 0m : mAmount / mRate) : mAmount * mRate;
			mBaseAmount = mBaseCurrency == null ? Math.Round(value, 2) : mBaseCurrency.RoundAmount(value);
			BaseAmountEdit.SetFixed(mBaseAmount);
		}

		private void CurrencyPicked() {
			string code = CurrencyComboBox.SelectedItem as string;
			if (code == null || (mEnteredCurrency != null && mEnteredCurrency.Code == code)) return;
			mEnteredCurrency = VCurrency.GetCurrency(code);
			UpdateRate();
			CurrencyChanged();
		}

		/// <summary>The state and the listeners follow a changed currency.</summary>
		private void CurrencyChanged() {
			if (mState != null) mState.ForeignCurrencyChanged(mEnteredCurrency);
			OnChange();
		}

		private void AmountEntered() {
			mAmount = Value(AmountEdit);
			UpdateBaseAmount();
			if (mState != null) mState.ForeignAmountEditExit(new VFixed(mAmount));
			OnChange();
		}

		/// <summary>A typed base amount fixes the rate (amount to base amount).</summary>
		private void BaseAmountEntered() {
			mBaseAmount = Value(BaseAmountEdit);
			if (mAmount != 0m && mBaseAmount != 0m) mRate = Math.Round(mInverse ? mAmount / mBaseAmount : mBaseAmount / mAmount, 6);
			RateEdit.SetFixed(mRate);
			OnChange();
		}
	}
}
