/*
 * Drives the detail form of an invoice or credit note transaction by reading frame controls and
 * the business object mBo and writing results back to frame controls. It builds two hidden tab
 * sheets once, decides whether the sequence number may be edited, refreshes the account balance
 * and the base-currency VAT amount, fills bank fields from a bank address and shows VAT check
 * results. Payment type feeds the bank field enabling, and both VAT check paths end in the same
 * display routine. Several methods wrap UI writes in a Guard on mDocumentController. The class
 * keeps state across calls in mBalance, mEnableSequenceNumber, mPageControl1Initialized and
 * mRateExceptionThrown.
 */
using System;
namespace VInvoiceOrCreditNoteTransaction
{
    using BaseWrapper;
    using FrameworkWrapper;
    using NomledgerComponents;
    using NomledgerHelpers;
    using NomledgerWrapper;
    using PersonalAccWrapper;
    using VarCom10;

    public partial class InvoiceOrCreditNoteTransactionDetailState : VNLAccountOpenItem.BaseTransactionDetailState<InvoiceOrCreditNoteTransaction, SumTotals, InvoiceOrCreditNoteTransactionWithBatchTotals>, DataChangedListenerInterface<int>, IForeignAmountRateBaseAmountInvoiceOrCreditNoteDetailState
    {
        /// <summary>
        /// Runs its body only once per instance, because mPageControl1Initialized is set at the
        /// end. Each sheet hosts a callback list frame whose state is built with this frame, the
        /// document controller and this object, and is registered with the controller before the
        /// frame receives it.
        /// </summary>
        internal void InitializeTranslation()
        {
            if (!mPageControl1Initialized)
            {
                mOpenItemSheet = new System.Windows.Forms.TabPage("Down Payments");
                // TabSheetCounter.Count is a shared counter. It is bumped once per sheet, and the sheet and
                // its frame reuse the same number so each pair gets a unique control name.
                TabSheetCounter.Count = TabSheetCounter.Count + 1;
                mOpenItemSheet.Name = "DownPaymentTabSheet_" + TabSheetCounter.Count.ToString();
                mOpenItemCallbackListFrame = new TVOpenItemCallbackListFrame();
                mOpenItemSheet.Controls.Add(mOpenItemCallbackListFrame);
                mOpenItemCallbackListFrame.Name = "OpenItemCallbackListFrame_" + TabSheetCounter.Count.ToString();
                mOpenItemCallbackListFrame.Dock = System.Windows.Forms.DockStyle.Fill;
                // The state is created and added to mDocumentController before SetState, so the
                // frame is handed a state the controller already tracks.
                mOpenItemCallbackListState = new OpenItemCallbackListState(mOpenItemCallbackListFrame, mDocumentController, this);
                mDocumentController.AddState(mOpenItemCallbackListState);
                mOpenItemCallbackListFrame.SetState(mOpenItemCallbackListState);
                GuiHelper.TranslateComponent(mOpenItemCallbackListFrame);

                mDownPaymentRequestDataSheet = new System.Windows.Forms.TabPage("Down Payment Request Data");
                TabSheetCounter.Count = TabSheetCounter.Count + 1;
                mDownPaymentRequestDataSheet.Name = "DownPaymentRequestDataTabSheet_" + TabSheetCounter.Count.ToString();
                mDownPaymentRequestDataCallbackListFrame = new TVDownPaymentRequestDataCallbackListFrame();
                mDownPaymentRequestDataSheet.Controls.Add(mDownPaymentRequestDataCallbackListFrame);
                mDownPaymentRequestDataCallbackListFrame.Name = "DownPaymentRequestDataCallbackListFrame_" + TabSheetCounter.Count.ToString();
                mDownPaymentRequestDataCallbackListFrame.Dock = System.Windows.Forms.DockStyle.Fill;
                mDownPaymentRequestDataCallbackListState = new DownPaymentRequestDataCallbackListState(mDownPaymentRequestDataCallbackListFrame, mDocumentController, this);
                mDocumentController.AddState(mDownPaymentRequestDataCallbackListState);
                mDownPaymentRequestDataCallbackListFrame.SetState(mDownPaymentRequestDataCallbackListState);
                GuiHelper.TranslateComponent(mDownPaymentRequestDataCallbackListFrame);

                // Both sheets are added before InitializeOriginalState is called, and they are
                // hidden only afterward. The recorded original state therefore includes both
                // pages.
                mFrame.NominalAccountSplitPanel1.AddTabSheet(mDownPaymentRequestDataSheet);
                mFrame.NominalAccountSplitPanel1.AddTabSheet(mOpenItemSheet);
                mFrame.NominalAccountSplitPanel1.PageControl1.InitializeOriginalState();
                mFrame.NominalAccountSplitPanel1.PageControl1.HidePage(mDownPaymentRequestDataSheet);
                mFrame.NominalAccountSplitPanel1.PageControl1.HidePage(mOpenItemSheet);
                mPageControl1Initialized = true;
            }
        }

        internal void CheckSequenceNumber()
        {
            DocumentType documentType = null;
            CompleteType completeType;
            mEnableSequenceNumber = true;
            completeType = CompleteType.NotComplete;
            try
            {
                // GetDocumentType fills documentType by reference, and the using block disposes it
                // right after the completeness lookup for the current financial year and category.
                GetDocumentType(ref documentType);
                using (documentType)
                {
                    completeType = SequenceNoMapping.IsNumberComplete(mStateHelper.GetFinancialYear().GetObjectID(), documentType, GetCategory());
                }
                // The number stays editable only while it is NotComplete. For a new transaction
                // whose number is complete, any typed text is cleared.
                mEnableSequenceNumber = completeType == CompleteType.NotComplete;
                if (!mEnableSequenceNumber && mBo.IsNew())
                {
                    mFrame.SequenceNumberEdit.Text = "";
                }
            }
            catch (BaseWrapper.VException exception)
            {
                GeneralExceptionHandler(exception);
            }
            mFrame.SequenceNumberEdit.Enabled = mEnableSequenceNumber && !mPersonalAccountShort.IsNew();
        }

        /// <summary>
        /// Any earlier mBalance is disposed and dropped before a new one is fetched, so only the
        /// latest balance is kept. For a new personal account no balance is looked up and the
        /// caption is blanked. The overdrawn and notes checks run in both cases.
        /// </summary>
        internal void UpdatePersonalAccountBalance(VCurrency currency)
        {
            if (!mPersonalAccountShort.IsNew())
            {
                System.IDisposable disposableBalance = mBalance as System.IDisposable;
                if (disposableBalance != null)
                {
                    disposableBalance.Dispose();
                }
                mBalance = null;
                FinancialYear financialYear = null;
                GetSelectedFinancialYear(ref financialYear);
                using (financialYear)
                {
                    // The balance is taken for the selected financial year, the personal account
                    // and the given currency, with two empty string arguments. The financial year
                    // is disposed after this call.
                    mBalance = new Balance(PersonalBalance.GetBalance(financialYear, mPersonalAccountShort, currency, "", ""));
                }
                using (BaseWrapper.VFixed balanceValue = new BaseWrapper.VFixed(mBalance.BalanceValue))
                {
                    mFrame.PersonalAccountBalanceCurrencyAmountPanel.SetCurrencyAmount(currency, balanceValue);
                }
            }
            else
            {
                mFrame.PersonalAccountBalanceCurrencyAmountPanel.SetCaption("");
            }
            CheckAmountOverdrawn();
            CheckNotes();
        }

        /// <summary>
        /// The Guard on mDocumentController is held while the VAT field is reformatted and
        /// rewritten.
        /// </summary>
        internal void ReformatNumberFields()
        {
            using (VarCom10.Guard guard = new VarCom10.Guard(mDocumentController))
            {
                VCurrency currency = GetSelectedCurrency();
                // Negates the currency's DecimalPlaces and clamps it at zero. For example,
                // DecimalPlaces -2 gives 2, while DecimalPlaces 2 gives -2, which becomes 0.
                int decimalPlaces = -currency.DecimalPlaces;
                if (decimalPlaces < 0)
                {
                    decimalPlaces = 0;
                }
                mFrame.VatNumberField.DecimalPlaces = decimalPlaces;
                // The current field value is rounded by the currency and written back, so the
                // shown amount matches the currency's rounding.
                decimal vatAmount = mFrame.VatNumberField.GetFixed().ToDecimal();
                decimal roundedVatAmount = currency.RoundAmount(vatAmount);
                mFrame.VatNumberField.SetFixed(roundedVatAmount);
            }
        }

        internal void UpdateVatAmountInBaseCurrency()
        {
            using (BaseWrapper.VFixed vatAmount = new BaseWrapper.VFixed())
            {
                // Only an index above 0 produces an amount. At index 0 (or -1 with nothing
                // selected) the VAT caption is cleared instead.
                if (mFrame.TaxCodeComboBox.SelectedIndex > 0)
                {
                    BaseWrapper.VFixed taxSumBaseAmount = null;
                    mSplitState.GetTaxSumBaseAmount(ref taxSumBaseAmount);
                    using (taxSumBaseAmount)
                    {
                        vatAmount.op_Assign(taxSumBaseAmount);
                    }
                    BaseWrapper.VFixed total = new BaseWrapper.VFixed(mBo.GetTotal());
                    // The sign follows the transaction total. With a total of -100 and a VAT sum
                    // of 19, the panel shows -19. A VAT of -19 with the same total is left as it
                    // is, and a zero or positive total never changes the sign.
                    if (total < 0)
                    {
                        BaseWrapper.VFixed currentAmount = new BaseWrapper.VFixed(vatAmount);
                        if (currentAmount > 0)
                        {
                            BaseWrapper.VFixed positiveAmount = new BaseWrapper.VFixed(vatAmount);
                            vatAmount.op_Assign(-positiveAmount);
                        }
                    }
                    // The VAT sum comes from mSplitState and is shown in the company base
                    // currency.
                    mFrame.VatCurrencyAmountPanel.SetCurrencyAmount(mStateHelper.GetBaseCurrency(), vatAmount);
                }
                else
                {
                    mFrame.VatCurrencyAmountPanel.SetCaption("");
                }
            }
        }

        internal void UpdatePaymentType()
        {
            PaymentTypeEnum paymentType;
            // Receivables read the customer list against TypeOfPaymentComboBox, and the other case
            // reads the supplier list against TypeOfPayment1ComboBox. The combo index is mapped to
            // the enum by its string list.
            if (IsInvoiceReceivable())
            {
                paymentType = mPACustomerPaymentTypeStringList.GetEnum(mFrame.TypeOfPaymentComboBox.SelectedIndex);
            }
            else
            {
                paymentType = mPASupplierPaymentTypeStringList.GetEnum(mFrame.TypeOfPayment1ComboBox.SelectedIndex);
            }
            bool enable;
            // None, Cash and Cheque turn off the payment-type view and the bank fields. Every
            // other payment type turns them on. EnableBankView can still narrow that.
            switch (paymentType)
            {
                case PaymentTypeEnum.None:
                case PaymentTypeEnum.Cash:
                case PaymentTypeEnum.Cheque:
                    enable = false;
                    break;
                default:
                    enable = true;
                    break;
            }
            EnablePaymentTypeSpecificView(enable);
            EnableBankView(enable);
        }

        /// <summary>
        /// Copies the SEPA mandate, debit flags and creditor identifier from the address, and the
        /// bank details from its bank, into the frame. All of this runs under a Guard on the
        /// document controller.
        /// </summary>
        internal void FillBankData(BankAddress bankAddress)
        {
            using (VarCom10.Guard guard = new VarCom10.Guard(mDocumentController))
            {
                mFrame.SepaMandateEdit.Text = bankAddress.SepaMandate;
                mFrame.SepaMandateDateField.SetDate(bankAddress.SepaMandateDate);
                mFrame.BasicDirectDebitCheckBox.Checked = bankAddress.BasicDirectDebit;
                mFrame.OneOffDirectDebitCheckBox.Checked = bankAddress.OneOffDirectDebit;
                mFrame.SEPACreditorIdentifierEdit.Text = bankAddress.CreditorIdentifier;
                Bank bank = bankAddress.BankOfBankAddress;
                mFrame.BankCodeNumberField1.Text = bank.SortingCode;
                mFrame.BanknameEdit.Text = bank.Name;
                mFrame.BranchVEdit.Text = bank.Branch;
                mFrame.IbanVEdit.Text = bank.OtherReference;
                mFrame.SwiftVEdit.Text = bank.Swift;
                mFrame.AccountNumberEdit.Text = bankAddress.AccountNumber;
                mFrame.PCCodeEdit.Text = bankAddress.PostChequeAccountNumber;
                // The bank's own language is used when it has one. Otherwise the company's
                // language is selected.
                if (bank.HasLanguage)
                {
                    mFrame.LanguageComboBox.SelectedIndex = mLanguageStringList.GetIndex(bank.Language);
                }
                else
                {
                    mFrame.LanguageComboBox.SelectedIndex = mLanguageStringList.GetIndex(mStateHelper.GetCompanyShort().Language);
                }
                // A new bank address gets the current company's postal country. For an existing
                // one, the bank's country is looked up with GetIndexWithAddItem, and the combo
                // items are rebuilt from the list so the index is valid before it is selected.
                if (bankAddress.IsNew())
                {
                    mFrame.CountryComboBox.SelectedIndex = mCountryShortStringList.GetIndex(mDocumentController.GetCurrentCompany().PostalAddress.Country);
                }
                else
                {
                    int countryIndex = mCountryShortStringList.GetIndexWithAddItem(bank.Country);
                    mFrame.CountryComboBox.Items.Clear();
                    mFrame.CountryComboBox.Items.AddRange(mCountryShortStringList.Strings.ToArray());
                    mFrame.CountryComboBox.SelectedIndex = countryIndex;
                }
                // Runs the country-change handling after all fields are filled, still inside the
                // Guard.
                BankCountryComboBoxChange();
            }
        }

        /// <summary>
        /// Bank fields are editable only when enable is true, the personal account is not new, the
        /// account is a one-off account and UserNumberEdit is not visible. For example, an existing
        /// regular account always yields false here, whatever enable is.
        /// </summary>
        internal void EnableBankView(bool enable)
        {
            bool enableBank = enable && !mPersonalAccountShort.IsNew();
            if (!mPersonalAccountShort.IsNew() && !mPersonalAccountShort.IsOneOffAccount())
            {
                enableBank = false;
            }
            enableBank = enableBank && !mFrame.UserNumberEdit.Visible;
            mFrame.BankCodeNumberField1.Enabled = enableBank;
            mFrame.BanknameEdit.Enabled = enableBank;
            mFrame.BranchVEdit.Enabled = enableBank;
            mFrame.IbanVEdit.Enabled = enableBank;
            mFrame.SwiftVEdit.Enabled = enableBank;
            mFrame.AccountNumberEdit.Enabled = enableBank;
            mFrame.LanguageComboBox.Enabled = enableBank;
            mFrame.CountryComboBox.Enabled = enableBank;
            mFrame.SepaMandateEdit.Enabled = enableBank;
            mFrame.SepaMandateDateField.Enabled = enableBank;
            mFrame.BasicDirectDebitCheckBox.Enabled = enableBank;
            mFrame.OneOffDirectDebitCheckBox.Enabled = enableBank;
            mFrame.SEPACreditorIdentifierEdit.Enabled = enableBank;
            mFrame.PCCodeEdit.Enabled = enableBank;
            // The user number and ESR number edits take the opposite state, so exactly one of the
            // two groups is enabled.
            mFrame.UserNumberEdit.Enabled = !enableBank;
            mFrame.ESRNumberEdit.Enabled = !enableBank;
        }

        internal InvoiceOrCreditNoteTransaction GetTransaction()
        {
            return mBo;
        }

        /// <summary>
        /// Shows a freshly constructed VATCheck, which replaces the previous check result, text and
        /// date in the display.
        /// </summary>
        internal void DeliveryEcTaxNumberEditChange()
        {
            FillVATCheck(new VATCheck());
        }

        /// <summary>
        /// EnableSave runs first. Jurisdiction-dependent data is then loaded into a new transaction
        /// built from mBo, not into mBo itself. The check runs only when that transaction's
        /// personal account entry has an open item with a delivery address; otherwise the display
        /// stays unchanged.
        /// </summary>
        internal void CheckVAT()
        {
            EnableSave();
            InvoiceOrCreditNoteTransaction transaction = new InvoiceOrCreditNoteTransaction(mBo);
            RetrieveJurisdictionDependentData(transaction);
            PersonalAccountEntry entry = transaction.GetPersonalAccountEntry();
            if (entry.HasPersonalAccountEntryOpenItem())
            {
                PersonalAccountEntryOpenItem openItem = entry.GetPersonalAccountEntryOpenItem();
                if (openItem.HasDeliveryAddress())
                {
                    DeliveryAddress deliveryAddress = openItem.GetDeliveryAddress();
                    try
                    {
                        // The check is run for the company's object ID, and a VException is shown
                        // by the document controller instead of being passed on.
                        FillVATCheck(deliveryAddress.CheckVAT(mStateHelper.GetCompanyShort().ObjectID));
                    }
                    catch (BaseWrapper.VException exception)
                    {
                        mDocumentController.ShowException(exception);
                    }
                }
            }
        }

        /// <summary>
        /// Valid shows a checked box, NotVerifiable shows an indeterminate box and Invalid shows an
        /// unchecked box. Valid and Invalid take their text from the check's return info, and
        /// NotVerifiable uses entry 7 of mStringList. Any other result leaves box and text as they
        /// were, but the check date is set in every case.
        /// </summary>
        private void FillVATCheck(VATCheck vatCheck)
        {
            if (vatCheck.VATCheckResult == VATCheckResultEnum.Valid)
            {
                mFrame.VATCheckVCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
                mFrame.VATCheckStaticText.Text = vatCheck.CheckReturnInfo;
            }
            else if (vatCheck.VATCheckResult == VATCheckResultEnum.NotVerifiable)
            {
                mFrame.VATCheckVCheckBox.CheckState = System.Windows.Forms.CheckState.Indeterminate;
                mFrame.VATCheckStaticText.Text = mStringList.Strings[7];
            }
            else if (vatCheck.VATCheckResult == VATCheckResultEnum.Invalid)
            {
                mFrame.VATCheckVCheckBox.CheckState = System.Windows.Forms.CheckState.Unchecked;
                mFrame.VATCheckStaticText.Text = vatCheck.CheckReturnInfo;
            }
            mFrame.VATCheckVDateField.SetDate(vatCheck.CheckDate);
        }

        /// <summary>
        /// The result starts as a rate of 1 built with flag true. It is returned unchanged when the
        /// foreign currency is new or equals the base currency, or when an exception occurs before
        /// any assignment. An exception shown by the outer catch returns the rate as it stood at
        /// that moment.
        /// </summary>
        private ConversionRate GetTaxConversionRateStruct(VCurrency foreignCurrency, VCurrency baseCurrency)
        {
            ConversionRate conversionRate;
            using (BaseWrapper.VFixed one = new BaseWrapper.VFixed(1))
            {
                conversionRate = new ConversionRate(one, true);
            }
            try
            {
                if (!foreignCurrency.IsNew() && !foreignCurrency.IsEqual(baseCurrency))
                {
                    using (BaseWrapper.VDate baseDate = new BaseWrapper.VDate())
                    {
                        // The base date is chosen in this order: transaction date when mIsIxtalin
                        // is set, value date when mIsDorleBex is set, document date when the
                        // Belvono check is true, and otherwise the tax date.
                        if (mIsIxtalin)
                        {
                            baseDate.op_Assign(mFrame.VTransactionDateFinancialYearPanel1.GetDate());
                        }
                        else if (mIsDorleBex)
                        {
                            baseDate.op_Assign(mFrame.ValueDateDateField.GetVDate());
                        }
                        else if (IsDocumentDateBaseDateForTaxRateForBelvono())
                        {
                            baseDate.op_Assign(mFrame.DocumentDateDateField.GetVDate());
                        }
                        else
                        {
                            baseDate.op_Assign(mFrame.TaxDateField.GetVDate());
                        }
                        using (ConversionTable conversionTable = new ConversionTable())
                        {
                            // True only for the Poland jurisdiction, and only when the license
                            // check is true or the company note contains the marker text.
                            bool useTaxOfficeRates = (LicenseAndISWInfo.GetLicenseAndISWInfo().IsDalbeza() || mStateHelper.GetCompany().Note.Contains("%UseInvRateBaseDateBasedOnTaxcode%"))
                                && mStateHelper.GetCompanyShort().Jurisdiction == JurisdictionEnum.Poland;
                            // The tax office rates table is used when the finance setup has one
                            // and either the flag above is set or the customer or supplier address
                            // country equals the company country. Otherwise the rate comes from
                            // the amount panel when tax conversion rate entry is disabled, or from
                            // the tax rate fields when it is enabled.
                            if (mStateHelper.GetFinanceSetup().HasTaxOfficeRatesTable()
                                && (useTaxOfficeRates || mFrame.VCustSuppAddressPanel1.GetPersonalAccountAddress().PostalAddress.Country.IsEqual(mStateHelper.GetCompany().PostalAddress.Country)))
                            {
                                conversionTable.Assign(mStateHelper.GetFinanceSetup().GetTaxOfficeRatesTable());
                                try
                                {
                                    conversionRate = FrameworkWrapper.ExchangeRate.GetConversionRateStruct(conversionTable, foreignCurrency, baseCurrency, baseDate);
                                }
                                catch (BaseWrapper.VException rateException)
                                {
                                    // With mOnlyOneRateException set, only the first lookup
                                    // failure is shown, else each one. conversionRate keeps the
                                    // rate of 1 set above.
                                    if (!mOnlyOneRateException || !mRateExceptionThrown)
                                    {
                                        mDocumentController.ShowException(rateException);
                                        mRateExceptionThrown = true;
                                    }
                                }
                            }
                            else if (!mTaxConversionRateIsEnabled)
                            {
                                conversionRate = mFrame.VForeignAmountRateBaseAmountPanel1.GetConversionRate();
                            }
                            else
                            {
                                // Both the rate and its inverse flag are taken from the form and
                                // applied to the default rate of 1.
                                conversionRate.SetRate(mFrame.TaxRateNumberField.GetFixed());
                                conversionRate.SetIsInverseRate(mFrame.TaxRateIsInverseCheckBox.Checked);
                            }
                        }
                    }
                }
            }
            catch (BaseWrapper.VException exception)
            {
                mDocumentController.ShowException(exception);
            }
            return conversionRate;
        }
    }
}
