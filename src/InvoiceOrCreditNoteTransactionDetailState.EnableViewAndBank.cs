/*
 * Handles user actions on an invoice or credit note detail screen and keeps the frame's controls,
 * the split state and the instalment list in step with one another. The button handlers open the
 * overdraft and notes forms, but only for an unsaved transaction with a saved personal account. A
 * currency change and the bank code or SWIFT lookups copy their values into frame fields and the
 * split state. EnableView decides which controls can be edited from the edit flag, the recurring
 * flag and the selected payment type. The locale and exit overrides fix the order in which the
 * split state and the base class are called.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VarCom10;
using BaseWrapper;
using FrameworkWrapper;
using NomledgerWrapper;
using NomledgerComponents;
using NomledgerHelpers;
using Nomledger;
using PersonalAccWrapper;
using VPersonalAccStringLists;
using FrameworkStringLists;
using VNLAccountOpenItem;

namespace VInvoiceOrCreditNoteTransaction
{
	public partial class InvoiceOrCreditNoteTransactionDetailState : BaseTransactionDetailState<InvoiceOrCreditNoteTransaction, SumTotals, InvoiceOrCreditNoteTransactionWithBatchTotals>, DataChangedListenerInterface<int>, IForeignAmountRateBaseAmountInvoiceOrCreditNoteDetailState
	{
		/// <summary>
		/// Does nothing unless the transaction is unsaved and a saved customer account is selected,
		/// so supplier accounts and unsaved accounts never open this form.
		/// </summary>
		public void OverdraftButtonAction()
		{
			if (mBo.IsNew() && mPersonalAccount != null && !mPersonalAccount.IsNew() && mPersonalAccount.IsCustomer())
			{
				// GetSelectedFinancialYear fills the year through the ref argument, and the using
				// block disposes it after the form returns; the transaction date is a freshly
				// constructed VDate, disposed the same way.
				FinancialYear financialYear = null;
				GetSelectedFinancialYear(ref financialYear);
				using (financialYear)
				{
					string objectId = financialYear.GetObjectID();
					using (VDate transactionDate = new VDate())
					{
						GetOverdraftCreditLimitForm().Show(mPersonalAccount, transactionDate, ref objectId);
					}
				}
			}
		}

		/// <summary>
		/// Uses the same unsaved-transaction and saved-account test as OverdraftButtonAction but
		/// without the customer check, so supplier accounts can open their notes too.
		/// </summary>
		public void NotesButtonAction()
		{
			if (mBo.IsNew() && mPersonalAccount != null && !mPersonalAccount.IsNew())
			{
				GetPersonalAccountNotesForm().Show(mPersonalAccount);
			}
		}

		/// <summary>
		/// The entered currency code and amount are copied into the frame first, so the rate
		/// lookups below see the new currency.
		/// </summary>
		public void VForeignAmountRateBaseAmountPanel1Change()
		{
			ConversionRate conversionRate = null;
			mFrame.CurrencyEdit.Text = mFrame.VForeignAmountRateBaseAmountPanel1.GetEnteredCurrency().Code;
			VFixed vFixed = default(VFixed);
			mFrame.VForeignAmountRateBaseAmountPanel1.GetAmount(ref vFixed);
			mFrame.AmountNumberField.SetFixed(vFixed);
			ForeignCurrencyRate foreignCurrencyRate;
			using (Guard guard = new Guard(mDocumentController))
			{
				foreignCurrencyRate = GetForeignCurrencyRate();
				mSplitState.SetForeignCurrencyRate(foreignCurrencyRate);
				// When the tax conversion rate is enabled and neither the tax date nor the
				// document date was edited, only the base amounts are recalculated from the new
				// rate. In every other case the tax rate is fetched again for the selected
				// currency against the base currency, shown in the field and handed to the split
				// state, and all base amounts and the VAT in base currency are refreshed.
				if (mTaxConversionRateIsEnabled && !mFrame.TaxDateField.IsChanged() && !mFrame.DocumentDateDateField.IsChanged())
				{
					mSplitState.UpdateBaseAmounts();
				}
				else
				{
					conversionRate = GetTaxConversionRateStruct(GetSelectedCurrency(), mStateHelper.GetBaseCurrency());
					mFrame.TaxRateNumberField.SetFixed(conversionRate.GetRate());
					// The inverse-rate checkbox follows the rate only when the tax conversion rate
					// feature is on; otherwise it keeps its old state.
					if (mTaxConversionRateIsEnabled)
					{
						mFrame.TaxRateIsInverseCheckBox.Checked = conversionRate.IsInverseRate();
					}
					mSplitState.SetConversionRateForTaxEntry(conversionRate);
					mSplitState.UpdateAllBaseAmounts();
					UpdateVatAmountInBaseCurrency();
				}
			}
		}

		public void PageControl1Change()
		{
			if (mFrame.PageControl1.ActivePage == mFrame.InstalmentTabSheet)
			{
				mInstalmentListState.UpdateHeadline();
			}
		}

		public void NumberOfRatesNumberFieldExit()
		{
			// An unchanged field does nothing. A 0 is replaced with 1 before defaulting, so
			// DefaultInstalments is never asked for zero instalments.
			if (mFrame.NumberOfRatesNumberField.IsChanged())
			{
				if (mFrame.NumberOfRatesNumberField.GetInt() == 0)
				{
					mFrame.NumberOfRatesNumberField.SetInt(1);
				}
				mInstalmentListState.DefaultInstalments(mFrame.NumberOfRatesNumberField.GetInt());
			}
		}

		public void SetPrintType(PrintDocumentTypeEnum printType)
		{
			mPrintType = printType;
		}

		public void DisableSearchDetailView()
		{
			InvoiceOrCreditNoteTransactionSearchListState invoiceOrCreditNoteTransactionSearchListState = null;
			// The as-cast gives null if the search state is missing or of another type, and then
			// nothing is disabled.
			invoiceOrCreditNoteTransactionSearchListState = GetState(StateNavigation.SEARCH_STATE) as InvoiceOrCreditNoteTransactionSearchListState;
			if (invoiceOrCreditNoteTransactionSearchListState != null)
			{
				invoiceOrCreditNoteTransactionSearchListState.DisableDetailState();
			}
		}

		public void BankCodeNumberField1BoChange()
		{
			BankInstitution bankInstitution = null;
			// The institution comes back through the ref argument, is passed to the shared handler
			// and is disposed afterwards; SwiftCodeFieldBoChange follows the same path for the
			// SWIFT field.
			mFrame.BankCodeNumberField1.GetBankInstitution(ref bankInstitution);
			using (bankInstitution)
			{
				BankOrSwiftCodeBoChange(bankInstitution);
			}
		}

		public void SwiftCodeFieldBoChange()
		{
			BankInstitution bankInstitution = null;
			mFrame.SwiftVEdit.GetBankInstitution(ref bankInstitution);
			using (bankInstitution)
			{
				BankOrSwiftCodeBoChange(bankInstitution);
			}
		}

		public void BankOrSwiftCodeBoChange(BankInstitution bankInstitution)
		{
			// Bank code, BIC and bank name are all overwritten from the institution, whichever of
			// the two lookup fields triggered the change.
			EnableSave();
			mFrame.BankCodeNumberField1.Text = bankInstitution.GetBankCodeNumber();
			mFrame.SwiftVEdit.Text = bankInstitution.GetBic();
			mFrame.BanknameEdit.Text = bankInstitution.GetCode().ToString();
			// The country is found first by the string form of the institution's country and then
			// by its ISO code. Because BankCountryComboBoxChange sits inside the first try, an
			// InternalException it throws also sends control to the ISO fallback. If both attempts
			// fail, the exception is swallowed and the combo box keeps its previous selection.
			try
			{
				mFrame.CountryComboBox.SelectedIndex = mCountryShortStringList.GetIndex(bankInstitution.GetCountry().ToString());
				BankCountryComboBoxChange();
			}
			catch (InternalException)
			{
				try
				{
					mFrame.CountryComboBox.SelectedIndex = mCountryShortStringList.GetIndexByIsoCode(bankInstitution.GetIsoCountry());
					BankCountryComboBoxChange();
				}
				catch (InternalException)
				{
				}
			}
		}

		public void BankCountryComboBoxChange()
		{
			CountryShort countryShort = null;
			// SelectedIndex is -1 when nothing is selected. That case skips to the end, which
			// hides and clears the PC code field without changing the bank filters.
			if (mFrame.CountryComboBox.SelectedIndex >= 0)
			{
				EnableSave();
				int selectedIndex = mFrame.CountryComboBox.SelectedIndex;
				countryShort = mCountryShortStringList.GetObject(ref selectedIndex);
				// The PC code field is shown only for a saved country whose ISO code is "CH"; any
				// other country hides it and clears its text.
				bool visible = !countryShort.IsNew() && countryShort.ISOCode == "CH";
				mFrame.PCCodeLabel.Visible = visible;
				mFrame.PCCodeEdit.Visible = visible;
				if (!mFrame.PCCodeEdit.Visible)
				{
					mFrame.PCCodeEdit.Text = "";
				}
				// Both the bank code field and the SWIFT field receive the same filter for the
				// selected ISO country, so lookups offer only institutions from that country.
				using (BankInstitutionFilter bankInstitutionFilter = new BankInstitutionFilter())
				{
					using (VString isoCountry = new VString(countryShort.ISOCode))
					{
						bankInstitutionFilter.SetIsoCountry(isoCountry);
					}
					mFrame.BankCodeNumberField1.SetFilter(bankInstitutionFilter);
					mFrame.SwiftVEdit.SetFilter(bankInstitutionFilter);
				}
				return;
			}
			mFrame.PCCodeLabel.Visible = false;
			mFrame.PCCodeEdit.Visible = false;
			mFrame.PCCodeEdit.Text = "";
		}

		public void HasCorrectionDocumentChange()
		{
			EnableSave();
			// The correction document panel is editable only while the checkbox is ticked;
			// EnableView applies the same rule.
			mFrame.CorrectionDocumentVEditPanel.Enabled = mFrame.HasCorrectionDocumentVCheckBox.Checked;
		}

		public void JPKVATDocumentTypeChange(object Sender)
		{
			// Returns at once while the document controller reports an update. The unchecking
			// below runs inside a Guard on that same controller.
			if (!mDocumentController.IsInUpdate())
			{
				EnableSave();
				// Sender is cast to both Control and CheckBox, so only these checkboxes should be
				// wired to this handler.
				string name = ((Control)Sender).Name;
				using (Guard guard = new Guard(mDocumentController))
				{
					// WEW, RO, FP, MK and VATRR behave as one exclusive group: ticking any of them
					// clears the other four. Unticking a box clears nothing, so the group may end
					// up with no box ticked.
					if (name.CompareTo(mFrame.WEWCheckBox.Name) == 0 && ((CheckBox)Sender).Checked)
					{
						mFrame.ROCheckBox.Checked = false;
						mFrame.FPCheckBox.Checked = false;
						mFrame.MKCheckBox.Checked = false;
						mFrame.VATRRCheckBox.Checked = false;
					}
					else if (name.CompareTo(mFrame.ROCheckBox.Name) == 0 && ((CheckBox)Sender).Checked)
					{
						mFrame.WEWCheckBox.Checked = false;
						mFrame.FPCheckBox.Checked = false;
						mFrame.MKCheckBox.Checked = false;
						mFrame.VATRRCheckBox.Checked = false;
					}
					else if (name.CompareTo(mFrame.FPCheckBox.Name) == 0 && ((CheckBox)Sender).Checked)
					{
						mFrame.WEWCheckBox.Checked = false;
						mFrame.ROCheckBox.Checked = false;
						mFrame.MKCheckBox.Checked = false;
						mFrame.VATRRCheckBox.Checked = false;
					}
					else if (name.CompareTo(mFrame.MKCheckBox.Name) == 0 && ((CheckBox)Sender).Checked)
					{
						mFrame.WEWCheckBox.Checked = false;
						mFrame.ROCheckBox.Checked = false;
						mFrame.FPCheckBox.Checked = false;
						mFrame.VATRRCheckBox.Checked = false;
					}
					else if (name.CompareTo(mFrame.VATRRCheckBox.Name) == 0 && ((CheckBox)Sender).Checked)
					{
						mFrame.WEWCheckBox.Checked = false;
						mFrame.ROCheckBox.Checked = false;
						mFrame.FPCheckBox.Checked = false;
						mFrame.MKCheckBox.Checked = false;
					}
				}
			}
		}

		public override void NotifyState(int @event)
		{
			// Event 0 is swallowed here; every other event is passed on to the base class.
			if (@event != 0)
			{
				base.NotifyState(@event);
			}
		}

		public override void EnableView(bool enable)
		{
			// The enable argument is the edit flag. Recurring transactions also disable date, bank
			// and address controls even when editing, for example DocumentDateDateField is
			// disabled while ReferenceEdit stays enabled when a recurring transaction is edited.
			mImpl.mCanEdit = enable;
			mViewDisabled = false;
			mFrame.VTransactionDateFinancialYearPanel1.Enabled = !mIsRecurring;
			mFrame.PersonalAccountEditPanel.Enabled = true;
			mFrame.PersonalAccountDetailEditPanel.Enabled = true;
			mFrame.TransactionTypeComboBox.Enabled = true;
			mFrame.VTransactionSumPanel1.Enabled = true;
			mFrame.DocumentDateDateField.Enabled = !mIsRecurring && enable;
			mFrame.TaxDateField.Enabled = !mIsRecurring && enable;
			mFrame.DateOfReceiptDateField.Enabled = !mIsRecurring && enable;
			mFrame.DeliveryDateField.Enabled = !mIsRecurring && enable;
			mFrame.ReferenceEdit.Enabled = enable;
			mFrame.SequenceNumberEdit.Enabled = enable && mEnableSequenceNumber;
			mFrame.ProcessIdEdit.Enabled = enable;
			// The KSeF number type can be chosen only after a KSeF number has been typed.
			mFrame.KsefNumberTypeComboBox.Enabled = enable && mFrame.KsefNumberEdit.Text.Length > 0;
			mFrame.KsefNumberEdit.Enabled = enable;
			mFrame.VForeignAmountRateBaseAmountPanel1.Enabled = enable;
			if (mIsRecurring)
			{
				mFrame.VForeignAmountRateBaseAmountPanel1.RateEdit.Enabled = false;
				mFrame.VForeignAmountRateBaseAmountPanel1.BaseCurrencyText.Enabled = false;
				mFrame.VForeignAmountRateBaseAmountPanel1.BaseAmountEdit.Enabled = false;
			}
			// The tax rate field starts disabled. It is enabled only when a currency is entered,
			// that currency's code differs from the base currency code, the tax conversion rate is
			// enabled and editing is allowed; with EUR as both base and entered currency it stays
			// disabled.
			mFrame.TaxRateNumberField.Enabled = false;
			if (mFrame.VForeignAmountRateBaseAmountPanel1.GetEnteredCurrency() != null)
			{
				mFrame.TaxRateNumberField.Enabled = !string.Equals(mStateHelper.GetBaseCurrency().Code, mFrame.VForeignAmountRateBaseAmountPanel1.GetEnteredCurrency().Code) && mTaxConversionRateIsEnabled && enable;
			}
			mFrame.VatNumberField.Enabled = false;
			mFrame.TaxCodeComboBox.Enabled = enable;
			mFrame.ValueDateDateField.Enabled = !mIsRecurring && enable;
			mFrame.DiscountTypeComboBox.Enabled = enable;
			mFrame.PresetCodeComboBox.Enabled = mImpl.IsPresetComboBoxEnabled();
			EnableTaxType(enable);
			mFrame.TermOfPaymentField1.Enabled = enable;
			mFrame.WithholdReminderToDateDateField.Enabled = !mIsRecurring && enable;
			mFrame.WithholdDirectDebitToDateDateField.Enabled = !mIsRecurring && enable;
			mFrame.TypeOfPaymentComboBox.Enabled = enable;
			mFrame.NoteMemo.Enabled = enable;
			mFrame.DueDateDateField.Enabled = !mIsRecurring && enable;
			mFrame.WithholdPaymentDateField.Enabled = !mIsRecurring && enable;
			mFrame.TypeOfPayment1ComboBox.Enabled = enable;
			mFrame.Bank1ComboBox.Enabled = !mIsRecurring && enable;
			mFrame.DetailsForPaymentEdit.Enabled = enable;
			// Both centralized payment checkboxes need at least one company in the finance setup.
			bool hasNoCompanies = mStateHelper.GetFinanceSetup().GetCompanies().Count == 0;
			mFrame.ExcludeCentralizedPaymentCheckBox.Enabled = !hasNoCompanies && enable;
			mFrame.ExcludeCentralizedPayment1CheckBox.Enabled = !hasNoCompanies && enable;
			// Forced can be edited only when the first transaction type (index 0) is selected.
			if (mFrame.TransactionTypeComboBox.SelectedIndex == 0)
			{
				mFrame.ForcedCheckBox.Enabled = enable;
			}
			else
			{
				mFrame.ForcedCheckBox.Enabled = false;
			}
			// The split grid's editability depends on whether an account is selected, not on the
			// enable flag.
			mSplitState.SetIsEditable(!mPersonalAccountShort.IsNew());
			mInstalmentListState.SetIsEditable(enable);
			mFrame.VatCurrencyAmountPanel.Enabled = enable;
			mFrame.PersonalAccountBalanceCurrencyAmountPanel.Enabled = enable;
			mFrame.VatPercentPanel.Enabled = enable;
			mFrame.CorrectionDocumentVEditPanel.Enabled = mFrame.HasCorrectionDocumentVCheckBox.Checked;
			mFrame.HasCorrectionDocumentVCheckBox.Enabled = true;
			mFrame.VTaxRegisterAndDocumentTypePanel1.Enabled = enable;
			mFrame.NoNetBalanceVCheckBox.Enabled = enable;
			bool enableBankView = enable;
			PaymentTypeEnum paymentTypeEnum = PaymentTypeEnum.PAYMENT_TYPE_NOT_SPECIFIED;
			// Receivables read the customer payment type combo and payables the supplier one. Not
			// specified, cash and internet service switch off the bank view and the
			// payment-specific view even in edit mode; every other type follows enable.
			if (IsInvoiceReceivable())
			{
				paymentTypeEnum = mPACustomerPaymentTypeStringList.GetEnum(mFrame.TypeOfPaymentComboBox.SelectedIndex);
			}
			else
			{
				paymentTypeEnum = mPASupplierPaymentTypeStringList.GetEnum(mFrame.TypeOfPayment1ComboBox.SelectedIndex);
			}
			switch (paymentTypeEnum)
			{
				case PaymentTypeEnum.PAYMENT_TYPE_NOT_SPECIFIED:
				case PaymentTypeEnum.PAYMENT_TYPE_CASH:
				case PaymentTypeEnum.PAYMENT_TYPE_INTERNETSERVICE:
					enableBankView = false;
					break;
			}
			EnableBankView(enableBankView);
			EnablePaymentTypeSpecificView(enableBankView);
			EnableAddressView(!mIsRecurring && enable);
			mFrame.ServiceTypeAWVField1.Enabled = enable;
			mFrame.DunningCustSuppAddressPanel.Enabled = enable;
			mFrame.AnalysisFilterPanel1.Enabled = enable;
			mFrame.DeliveryAddressPanel.ChildrenEnabled = enable;
			mFrame.DeliveryEcTaxNumberEdit.Enabled = enable;
			mFrame.CheckVATAction.Enabled = enable && mVATCheckIsLicensed;
			mFrame.CostingAlreadyPostedCheckBox.Enabled = false;
			// The number of rates can be edited only while the transaction is unsaved.
			mFrame.NumberOfRatesNumberField.Enabled = enable && mBo.IsNew();
		}

		public override void StartLocaleUpdate()
		{
			// The split state starts its locale update before the base class, and its grid header
			// is processed afterwards; EndLocaleUpdate runs the same steps in reverse order, with
			// the base class last.
			mSplitState.StartLocaleUpdate();
			base.StartLocaleUpdate();
			mSplitState.ProcessGridHeader(false);
		}

		public override void EndLocaleUpdate()
		{
			mSplitState.ProcessGridHeader(true);
			mSplitState.EndLocaleUpdate();
			mFrame.VTransactionSumPanel1.LocaleChanged();
			// The label shows the customer type text for receivables and the supplier type text
			// for anything else.
			int index = mPATypeStringList.GetIndex(PersonalAccountTypeEnum.PA_ACCOUNT_TYPE_CUSTOMER);
			if (!IsInvoiceReceivable())
			{
				index = mPATypeStringList.GetIndex(PersonalAccountTypeEnum.PA_ACCOUNT_TYPE_SUPPLIER);
			}
			mFrame.PersonalAccountLabel.Text = mPATypeStringList.Strings[index];
			base.EndLocaleUpdate();
		}

		public override VPrintCallback GetPrintCallback()
		{
			return mBo.GetNominalTransactionBase().Print(mPrintType, mPrintHelper.GetReportExportFormat());
		}

		public override bool IsPrintable()
		{
			// Only a saved transaction can be printed.
			return mBo != null && !mBo.IsNew();
		}

		public void DoFocusNextField()
		{
			mFrame.VTaxRegisterAndDocumentTypePanel1.FocusFirstField();
		}

		public void DoVelvitraBankAccountChange()
		{
			// Applies only to a supplier account that is not a one-off account, with bank payment
			// selected, and either a Velvitra licence or an entered currency whose Note holds the
			// marker string.
			if (!mPersonalAccount.IsOneOffAccount() && !mPersonalAccount.IsCustomer() && mFrame.TypeOfPayment1ComboBox.SelectedIndex == mPASupplierPaymentTypeStringList.GetIndex(PaymentTypeEnum.PAYMENT_TYPE_BANK) && (LicenseAndISWInfo.GetLicenseAndISWInfo().IsVelvitra() || mFrame.VForeignAmountRateBaseAmountPanel1.GetEnteredCurrency().Note == "#BankAddressDependsOnSelectedCurrency#"))
			{
				List<BankAddress> bankAddresses = mPersonalAccount.GetBankAddresses();
				BankAddress bankAddress = null;
				string code = mFrame.VForeignAmountRateBaseAmountPanel1.GetEnteredCurrency().Code;
				// The loop does not stop at the first match, so when several bank addresses share
				// the currency, the last one is used. If none match, the bank combo box is left
				// unchanged.
				for (int i = 0; i < bankAddresses.Count; i++)
				{
					if (bankAddresses[i].HasCurrency && code.Equals(bankAddresses[i].Currency.Code))
					{
						bankAddress = bankAddresses[i];
					}
				}
				if (bankAddress != null)
				{
					int index = mBankAddressStringList.GetIndex(bankAddress);
					mFrame.Bank1ComboBox.SelectedIndex = index;
					BankComboBoxChange();
				}
			}
		}

		public void PresetJPKData(PersonalAccount account)
		{
			// Skipped for recurring transactions and for jurisdictions without JPK VAT. The TP
			// flag is always copied, while VATRR and MK are set only for suppliers, and any other
			// supplier document type clears both.
			if (mStateHelper.GetJurisdiction().UsesJPKVAT && !mIsRecurring)
			{
				mFrame.TPCheckBox.Checked = mPersonalAccount.GetJpk_TP();
				if (!mPersonalAccount.IsCustomer())
				{
					switch (mPersonalAccount.GetSupplierSpecificData().JpkDocType)
					{
						case JPKDocTypeEnum.DOCTYPE_VAT_RR:
							mFrame.VATRRCheckBox.Checked = true;
							mFrame.MKCheckBox.Checked = false;
							break;
						case JPKDocTypeEnum.DOCTYPE_MK:
							mFrame.VATRRCheckBox.Checked = false;
							mFrame.MKCheckBox.Checked = true;
							break;
						default:
							mFrame.VATRRCheckBox.Checked = false;
							mFrame.MKCheckBox.Checked = false;
							break;
					}
				}
			}
		}

		public override void PerformOnExit()
		{
			// The base class exits first, then the split state.
			base.PerformOnExit();
			mSplitState.PerformOnExit();
		}

		/// <summary>
		/// Plain accessor for mCallFromExtern with no side effects.
		/// </summary>
		public bool CallFromExtern
		{
			get
			{
				return mCallFromExtern;
			}
			set
			{
				mCallFromExtern = value;
			}
		}
	}
}
