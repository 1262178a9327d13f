/*
 * Handles part of the invoice or credit note detail form: locking it read-only, finding conversion
 * rates, reacting to currency, amount, reference, date and address edits, and reloading the
 * transaction. A rate lookup takes its rate date from one of four date fields and its rates table
 * from the sales or purchase side, and a failed lookup is reported at most once while the
 * one-exception flags allow it. Several handlers do nothing while the document controller reports
 * it is in an update, and several writes made by code happen inside a Guard on that controller.
 * Reload refreshes lists and splits, then puts back the disabled view if the form was disabled
 * before.
 */
namespace VInvoiceOrCreditNoteTransaction
{
    using System;
    using VarCom10;
    using System.Windows.Forms;
    using BaseWrapper;
    using FrameworkWrapper;
    using NomledgerHelpers;
    using NomledgerComponents;
    using NomledgerStringLists;
    using PersonalAccWrapper;
    using VPersonalAccountDialogs;
    using NomledgerWrapper;
    using Nomledger;
    using VNLAccountOpenItem;

    public partial class InvoiceOrCreditNoteTransactionDetailState : BaseTransactionDetailState<InvoiceOrCreditNoteTransaction, SumTotals, InvoiceOrCreditNoteTransactionWithBatchTotals>, DataChangedListenerInterface<int>, IForeignAmountRateBaseAmountInvoiceOrCreditNoteDetailState
    {
        /// <summary>
        /// Makes the form read-only. It clears the edit flag on mImpl, records mViewDisabled so
        /// Reload can apply the lock again, and stops the split and instalment lists from being
        /// edited. It then disables each input control and finally asks the controller to refresh
        /// its actions.
        /// </summary>
        public override void DisableView()
        {
            this.mImpl.mCanEdit = false;
            this.mViewDisabled = true;
            this.mSplitState.SetIsEditable(false);
            this.mInstalmentListState.SetIsEditable(false);
            this.mFrame.VCustSuppAddressPanel1.Enabled = false;
            this.mFrame.DunningCustSuppAddressPanel.Enabled = false;
            this.mFrame.PresetCodeComboBox.Enabled = false;
            this.mFrame.TransactionTypeComboBox.Enabled = false;
            this.mFrame.VTransactionDateFinancialYearPanel1.Enabled = false;
            this.mFrame.DocumentDateDateField.Enabled = false;
            this.mFrame.TaxDateField.Enabled = false;
            this.mFrame.DateOfReceiptDateField.Enabled = false;
            this.mFrame.DeliveryDateField.Enabled = false;
            this.mFrame.ReferenceEdit.Enabled = false;
            this.mFrame.SequenceNumberEdit.Enabled = false;
            this.mFrame.PersonalAccountEditPanel.Enabled = false;
            this.mFrame.PersonalAccountDetailEditPanel.Enabled = false;
            this.mFrame.ProcessIdEdit.Enabled = false;
            this.mFrame.KsefNumberTypeComboBox.Enabled = false;
            this.mFrame.KsefNumberEdit.Enabled = false;
            this.mFrame.VForeignAmountRateBaseAmountPanel1.Enabled = false;
            this.mFrame.VatNumberField.Enabled = false;
            this.mFrame.TaxCodeComboBox.Enabled = false;
            this.mFrame.ValueDateDateField.Enabled = false;
            this.mFrame.TaxTypeComboBox.Enabled = false;
            this.mFrame.TermOfPaymentField1.Enabled = false;
            this.mFrame.DiscountTypeComboBox.Enabled = false;
            this.mFrame.NoNetBalanceVCheckBox.Enabled = false;
            this.mFrame.WithholdReminderToDateDateField.Enabled = false;
            this.mFrame.WithholdDirectDebitToDateDateField.Enabled = false;
            this.mFrame.TypeOfPaymentComboBox.Enabled = false;
            this.mFrame.BankComboBox.Enabled = false;
            this.mFrame.DetailForDirectDebitEdit.Enabled = false;
            this.mFrame.ExcludeCentralizedPaymentCheckBox.Enabled = false;
            this.mFrame.NoteMemo.Enabled = false;
            this.mFrame.DueDateDateField.Enabled = false;
            this.mFrame.AccountNumberEdit.Enabled = false;
            this.mFrame.BanknameEdit.Enabled = false;
            this.mFrame.BranchVEdit.Enabled = false;
            this.mFrame.BankCodeNumberField1.Enabled = false;
            this.mFrame.IbanVEdit.Enabled = false;
            this.mFrame.SwiftVEdit.Enabled = false;
            this.mFrame.LanguageComboBox.Enabled = false;
            this.mFrame.CountryComboBox.Enabled = false;
            this.mFrame.VTransactionSumPanel1.Enabled = false;
            this.mFrame.SepaMandateEdit.Enabled = false;
            this.mFrame.SepaMandateDateField.Enabled = false;
            this.mFrame.BasicDirectDebitCheckBox.Enabled = false;
            this.mFrame.OneOffDirectDebitCheckBox.Enabled = false;
            this.mFrame.UserNumberEdit.Enabled = false;
            this.mFrame.PCCodeEdit.Enabled = false;
            this.mFrame.SEPACreditorIdentifierEdit.Enabled = false;
            this.mFrame.VatCurrencyAmountPanel.Enabled = false;
            this.mFrame.PersonalAccountBalanceCurrencyAmountPanel.Enabled = false;
            this.mFrame.VatPercentPanel.Enabled = false;
            this.mFrame.WithholdPaymentDateField.Enabled = false;
            this.mFrame.TypeOfPayment1ComboBox.Enabled = false;
            this.mFrame.Bank1ComboBox.Enabled = false;
            this.mFrame.DetailsForPaymentEdit.Enabled = false;
            this.mFrame.ForcedCheckBox.Enabled = false;
            this.mFrame.ExcludeCentralizedPayment1CheckBox.Enabled = false;
            this.mFrame.CorrectionDocumentVEditPanel.Enabled = false;
            this.mFrame.HasCorrectionDocumentVCheckBox.Enabled = false;
            this.mFrame.VTaxRegisterAndDocumentTypePanel1.Enabled = false;
            this.mFrame.ServiceTypeAWVField1.Enabled = false;
            this.mFrame.AnalysisFilterPanel1.Enabled = false;
            // The delivery address panel is switched off through ChildrenEnabled, not Enabled.
            this.mFrame.DeliveryAddressPanel.ChildrenEnabled = false;
            this.mFrame.DeliveryEcTaxNumberEdit.Enabled = false;
            this.mFrame.CheckVATAction.Enabled = false;
            this.mFrame.CostingAlreadyPostedCheckBox.Enabled = false;
            // Runs after every flag above is set, so the refreshed actions see the locked state.
            this.mDocumentController.UpdateActions();
        }

        /// <summary>
        /// A pending sequence number suggestion is used up before save is enabled. It runs only
        /// outside a controller update and only when the sequence field is enabled.
        /// </summary>
        public override void EnableSave()
        {
            if (!this.mDocumentController.IsInUpdate() && this.mSuggestNewSequenceNumber)
            {
                // The flag is cleared even when the field is disabled, so the suggestion is tried
                // at most once each time the flag is set.
                this.mSuggestNewSequenceNumber = false;
                if (this.mFrame.SequenceNumberEdit.Enabled)
                {
                    this.SequenceNumberEditEnter();
                }
            }
            base.EnableSave();
        }

        /// <summary>
        /// Returns the rate from fromCurrency to toCurrency. Equal currencies give a non-inverse
        /// rate of 1 with no lookup. The same rate of 1 is returned when the lookup throws.
        /// </summary>
        public virtual ConversionRate GetRateStruct(VCurrency fromCurrency, VCurrency toCurrency)
        {
            ConversionRate conversionRate = null;
            using (VFixed rateOfOne = new VFixed(1))
            {
                conversionRate = new ConversionRate(rateOfOne, false);
            }
            if (!fromCurrency.IsEqual(toCurrency))
            {
                using (VDate rateDate = new VDate())
                {
                    // The rate date is chosen in order of priority. With mIsIxtalin it is the
                    // transaction date, otherwise with mIsDorleBex it is the value date. Otherwise
                    // it is the document date when IsDocumentDateBaseDateForRateForBelvono holds,
                    // and the tax date in every other case.
                    if (this.mIsIxtalin)
                    {
                        rateDate.op_Assign(this.mFrame.VTransactionDateFinancialYearPanel1.GetDate());
                    }
                    else if (this.mIsDorleBex)
                    {
                        rateDate.op_Assign(this.mFrame.ValueDateDateField.GetVDate());
                    }
                    else if (this.IsDocumentDateBaseDateForRateForBelvono())
                    {
                        rateDate.op_Assign(this.mFrame.DocumentDateDateField.GetVDate());
                    }
                    else
                    {
                        rateDate.op_Assign(this.mFrame.TaxDateField.GetVDate());
                    }
                    using (ConversionTable conversionTable = new ConversionTable())
                    {
                        // Sales invoices read the sales invoice rates table and all other
                        // documents read the invoice rates table.
                        if (this.mImpl.IsSalesInvoice())
                        {
                            conversionTable.Assign(this.mStateHelper.GetFinanceSetup().GetSalesInvoiceRatesTable());
                        }
                        else
                        {
                            conversionTable.Assign(this.mStateHelper.GetFinanceSetup().GetInvoiceRatesTable());
                        }
                        try
                        {
                            conversionRate = ExchangeRate.GetConversionRateStruct(conversionTable, fromCurrency, toCurrency, rateDate);
                        }
                        catch (VException vException)
                        {
                            // A failed lookup is shown only when mOnlyOneRateException is set and
                            // nothing has been shown yet. mRateExceptionThrown then blocks further
                            // messages until SetRateExceptionThrown(false). If
                            // mOnlyOneRateException is false, the error is dropped without a
                            // message and the rate of 1 is returned.
                            if (this.mOnlyOneRateException && !this.mRateExceptionThrown)
                            {
                                this.mDocumentController.ShowException(vException);
                                this.mRateExceptionThrown = true;
                            }
                        }
                    }
                }
            }
            return conversionRate;
        }

        public virtual VCurrency GetBaseCurrency()
        {
            // Each call builds a new VCurrency from the helper's base currency and stores it in
            // mBaseCurrency, replacing the previous one.
            this.mBaseCurrency = new VCurrency(this.mStateHelper.GetBaseCurrency());
            return this.mBaseCurrency;
        }

        public virtual VDocumentController GetDocumentController()
        {
            return this.mDocumentController;
        }

        /// <summary>
        /// Reacts to a new document currency. It enables save, and for a new document it reruns the
        /// bank account change. Inside a Guard it then pushes the currency and its rate into the
        /// splits, works out the tax conversion rate to base currency, and recalculates amounts.
        /// </summary>
        public virtual void ForeignCurrencyChanged(VCurrency currency)
        {
            this.EnableSave();
            if (this.mBo.IsNew())
            {
                this.DoVelvitraBankAccountChange();
            }
            using (Guard guard = new Guard(this.mDocumentController))
            {
                this.ReformatNumberFields();
                this.mSplitState.SetCurrency(currency);
                ForeignCurrencyRate foreignCurrencyRate = this.GetForeignCurrencyRate();
                this.mSplitState.SetForeignCurrencyRate(foreignCurrencyRate);
                // The tax rate always goes from the document currency to base currency and is
                // shown in TaxRateNumberField. The inverse checkbox is synced only when tax rate
                // editing is enabled.
                this.mTaxConversionRate = this.GetTaxConversionRateStruct(currency, this.mStateHelper.GetBaseCurrency());
                this.mFrame.TaxRateNumberField.SetFixed(this.mTaxConversionRate.GetRate());
                if (this.mTaxConversionRateIsEnabled)
                {
                    this.mFrame.TaxRateIsInverseCheckBox.Checked = this.mTaxConversionRate.IsInverseRate();
                }
                this.mSplitState.SetConversionRateForTaxEntry(this.mTaxConversionRate);
                this.mTaxAmountInBaseCurrencyIsEnabled = false;
                // Tax amounts in base currency are turned on only when the company's postal
                // country ISO code is "CZ" and the document currency differs from base. Example: a
                // CZ company with base CZK entering EUR turns it on, and entering CZK leaves it
                // off.
                if (this.mStateHelper.GetCompanyShort().PostalAddress.Country.ISOCode.ToString() == "CZ" && !this.mStateHelper.GetBaseCurrency().IsEqual(currency))
                {
                    this.mTaxAmountInBaseCurrencyIsEnabled = true;
                }
                this.mSplitState.SetTaxAmountInBaseCurrencyIsEnabled(this.mTaxAmountInBaseCurrencyIsEnabled);
                // Base amounts are updated before tax is recalculated. VAT in base currency and
                // the sums are refreshed after that.
                this.mSplitState.UpdateAllBaseAmounts();
                this.mSplitState.RecalculateTax();
                this.UpdateVatAmountInBaseCurrency();
                this.UpdateSums();
                // The tax rate field starts disabled. It becomes editable only when an entered
                // currency exists, that currency's code differs from the base currency code, and
                // mTaxConversionRateIsEnabled is set.
                this.mFrame.TaxRateNumberField.Enabled = false;
                if (this.mFrame.VForeignAmountRateBaseAmountPanel1.GetEnteredCurrency() != null)
                {
                    this.mFrame.TaxRateNumberField.Enabled = !string.Equals(this.mStateHelper.GetBaseCurrency().Code, this.mFrame.VForeignAmountRateBaseAmountPanel1.GetEnteredCurrency().Code) && this.mTaxConversionRateIsEnabled;
                }
                // The inverse checkbox is always enabled or disabled together with the tax rate
                // field.
                this.mFrame.TaxRateIsInverseCheckBox.Enabled = this.mFrame.TaxRateNumberField.Enabled;
            }
        }

        /// <summary>
        /// Does nothing. Changes while typing are ignored and the amount is applied in
        /// ForeignAmountEditExit.
        /// </summary>
        public virtual void ForeignAmountChanged(VFixed amount)
        {
        }

        /// <summary>
        /// On leaving the amount field, the amount becomes the first amount. The term of payment is
        /// checked before the due date is recalculated from it, and the sums are refreshed last.
        /// </summary>
        public virtual void ForeignAmountEditExit(VFixed amount)
        {
            this.SetFirstAmount(amount);
            this.CheckTermOfPayment();
            this.CalculateAndSetDueDate();
            this.UpdateSums();
        }

        public virtual FinanceSetupShort GetFinanceSetupShort()
        {
            return this.mStateHelper.GetFinanceSetup().GetFinanceSetupShort();
        }

        /// <summary>
        /// Turns on the one-time display of rate lookup failures in GetRateStruct. Calling
        /// SetRateExceptionThrown(false) allows the next failure to be shown again.
        /// </summary>
        public virtual void SetOnlyOneCurrencyRateException(bool value)
        {
            this.mOnlyOneRateException = value;
        }

        public virtual void SetRateExceptionThrown(bool value)
        {
            this.mRateExceptionThrown = value;
        }

        /// <summary>
        /// Fills an empty sequence number field on a new document with the next number for the
        /// document type, the selected financial year, the category and the transaction date, then
        /// selects the text. A field that already holds text, or a document that is not new, is
        /// left unchanged.
        /// </summary>
        public unsafe void SequenceNumberEditEnter()
        {
            string sequenceNumber;
            FinancialYear financialYear = default(FinancialYear);
            DocumentType documentType = default(DocumentType);
            sequenceNumber = this.mFrame.SequenceNumberEdit.Text;
            if (string.IsNullOrEmpty(sequenceNumber) && this.mBo != null && this.mBo.IsNew())
            {
                try
                {
                    // Each structure that is fetched is disposed in its own finally block, so it
                    // is released even when a later lookup or the number request throws.
                    this.GetDocumentType(ref documentType);
                    try
                    {
                        this.GetSelectedFinancialYear(ref financialYear);
                        try
                        {
                            // The native string returned by the mapping is copied into a managed
                            // string.
                            sequenceNumber = new string(SequenceNoMapping.GetNextSequenceNumber(financialYear, documentType, this.GetCategory(), this.mFrame.VTransactionDateFinancialYearPanel1.GetDate()).c_str());
                        }
                        finally
                        {
                            financialYear.Dispose();
                        }
                    }
                    finally
                    {
                        documentType.Dispose();
                    }
                }
                catch (VException vException)
                {
                    // After an error is shown, the field is still written below, with the empty
                    // text that was read at the start.
                    this.mDocumentController.ShowException(vException);
                }
                this.mFrame.SequenceNumberEdit.Text = sequenceNumber;
                this.mFrame.SequenceNumberEdit.SelectAll();
            }
        }

        public void EnableEcTax(bool enable)
        {
            string taxCode = null;
            // EC sale applies only when enable is true and the document is an invoice receivable.
            this.mWithEcSale = enable && this.mIsInvoiceReceivable.op_Implicit();
            if (this.mTaxCodeStringList != null)
            {
                // A single space stands for the previous code when no entry was selected. The old
                // selection is then looked up by text in the rebuilt list.
                taxCode = " ";
                if (this.mFrame.TaxCodeComboBox.SelectedIndex >= 0)
                {
                    taxCode = this.mTaxCodeStringList.Strings[this.mFrame.TaxCodeComboBox.SelectedIndex];
                }
                this.mTaxCodeStringList.SetWithECSale(this.mWithEcSale);
                using (Guard guard = new Guard(this.mDocumentController))
                {
                    this.mFrame.TaxCodeComboBox.VItems = this.mTaxCodeStringList;
                    // The selection becomes whatever IndexOf returns for the old code in the list
                    // rebuilt with or without EC sale codes.
                    this.mFrame.TaxCodeComboBox.SelectedIndex = this.mTaxCodeStringList.IndexOf(taxCode);
                    this.UpdateTaxCodeDescription();
                }
            }
            if (this.mSplitTaxCodeStringList != null)
            {
                // The split's tax code list gets the same EC sale setting and is handed to the
                // split state again.
                this.mSplitTaxCodeStringList.SetWithECSale(this.mWithEcSale);
                this.mSplitState.SetValidTaxCodeWithAccountStringList(this.mSplitTaxCodeStringList);
            }
        }

        /// <summary>
        /// EC tax is enabled only when an EC tax number is given and the country differs from the
        /// company's EC country. Example: an empty number gives off, a number with the company's
        /// own EC country gives off, and a number with another country gives on. A VException
        /// switches EC tax off and shows the error.
        /// </summary>
        public void EnableEcTax(string number, CountryShort country)
        {
            bool enable;
            try
            {
                if (string.IsNullOrEmpty(number) || country.IsEqual(this.mStateHelper.GetCompany().ECCountry))
                {
                    enable = false;
                }
                else
                {
                    enable = true;
                }
                this.EnableEcTax(enable);
            }
            catch (VException vException)
            {
                this.EnableEcTax(false);
                this.mDocumentController.ShowException(vException);
            }
        }

        /// <summary>
        /// This flag and the two setters below record whether a date was changed, for use elsewhere
        /// in the state.
        /// </summary>
        public void SetDueDateChanged(bool changed)
        {
            this.mDueDateChanged = changed;
        }

        public void SetTaxDateChanged(bool changed)
        {
            this.mTaxDateChanged = changed;
        }

        public void SetValueDateChanged(bool changed)
        {
            this.mValueDateChanged = changed;
        }

        /// <summary>
        /// Points the chart of accounts details at the current company and at the finance setup's
        /// ledger, shows them, then sends the first user message with no payload.
        /// </summary>
        public void ShowChartOfAccountsObjectDetails()
        {
            this.mFrame.ChartOfAccountsObjectDetails.OIDCompany = this.mStateHelper.GetCompanyShort().ObjectID;
            this.mFrame.ChartOfAccountsObjectDetails.ObjectID = this.mStateHelper.GetFinanceSetup().GetLedger().GetObjectID();
            this.mFrame.ChartOfAccountsObjectDetails.ShowObjectDetails();
            this.mFrame.ChartOfAccountsObjectDetails.SendMsg(ObjectDetailsMsg.ODMSG_USER + 1, null);
        }

        /// <summary>
        /// Opens the customer or supplier info form depending on IsInvoiceReceivable, under a wait
        /// cursor. A new personal account is passed as "-1", otherwise its object id is passed. The
        /// same id is set as ObjectID and sent as the payload of the user message.
        /// </summary>
        public void ShowPersonalAccObjectDetails()
        {
            string objectId;
            using (VWaitCursor waitCursor = new VWaitCursor())
            {
                this.mFrame.CustomerObjectDetails.FormClassName = this.IsInvoiceReceivable() ? "TVCustomerInfoForm" : "TVSupplierInfoForm";
                objectId = "-1";
                if (!this.mPersonalAccount.IsNew())
                {
                    objectId = this.mPersonalAccount.GetObjectID();
                }
                this.mFrame.CustomerObjectDetails.OIDCompany = this.mStateHelper.GetCompanyShort().ObjectID;
                this.mFrame.CustomerObjectDetails.ObjectID = objectId;
                this.mFrame.CustomerObjectDetails.ShowObjectDetails();
                this.mFrame.CustomerObjectDetails.SendMsg(ObjectDetailsMsg.ODMSG_USER + 1, objectId);
                this.mFrame.CustomerObjectDetails.ShowObjectDetails();
            }
        }

        /// <summary>
        /// Reloads only the business object. Reload runs the refresh of the form around it.
        /// </summary>
        public override void ReloadImpl()
        {
            this.mBo.Reload();
        }

        /// <summary>
        /// Notes whether the view was disabled. Under a wait cursor and a Guard it reloads the
        /// combo boxes, the splits, the sequence number check and the base state, in that order.
        /// </summary>
        public override void Reload()
        {
            Guard guard;
            bool viewWasDisabled = this.mViewDisabled;
            try
            {
                using (VWaitCursor waitCursor = new VWaitCursor())
                {
                    using (guard = new Guard(this.mDocumentController))
                    {
                        this.ReloadComboBoxes();
                        this.mSplitState.Reload();
                        this.CheckSequenceNumber();
                        base.Reload();
                    }
                }
            }
            catch (VAccountingStateHelperException)
            {
            }
            if (viewWasDisabled)
            {
                // mViewDisabled is set back before DisableView, so the flag stays true even if
                // reloading reset it.
                this.mViewDisabled = viewWasDisabled;
                this.DisableView();
            }
        }

        public override bool IsReloadable()
        {
            return true;
        }

        public void VCustSuppAddressPanel1Change()
        {
            PersonalAccountAddress personalAccountAddress = null;
            // Takes a copy of the panel's address. Its EC tax number and country decide whether EC
            // tax applies.
            personalAccountAddress = new PersonalAccountAddress(this.mFrame.VCustSuppAddressPanel1.GetPersonalAccountAddress());
            this.EnableEcTax(personalAccountAddress.EcTaxNumber, personalAccountAddress.PostalAddress.Country);
            // The country list is assigned to the combo again after the address change, and save
            // is then enabled.
            this.mFrame.CountryComboBox.VItems = this.mCountryShortStringList;
            this.EnableSave();
        }

        public void TransactionTypeComboBoxExit()
        {
            // The sequence number is checked again whenever the transaction type combo is left.
            this.CheckSequenceNumber();
        }

        /// <summary>
        /// The ESR action, like the Swiss QR code action below, is enabled only when the document
        /// is not an invoice receivable.
        /// </summary>
        public bool IsESRActionEnabled()
        {
            return !this.IsInvoiceReceivable();
        }

        public bool IsSwissQRCodeActionEnabled()
        {
            return !this.IsInvoiceReceivable();
        }

        public bool IsEInvoiceActionEnabled()
        {
            // E-invoicing needs all of these: a document that is not an invoice receivable, a
            // business object that exists and is new, and the licence checked by IsLicensed.
            bool flag = !this.IsInvoiceReceivable() && this.mBo != null && this.mBo.IsNew() && LicenseAndISWInfo.GetLicenseAndISWInfo().IsLicensed("AC5034") ? true : false;
            return flag;
        }

        public void TaxCodeComboBoxAfterReload()
        {
            // The splits are reloaded after the tax code list reloads, but not during a controller
            // update.
            if (!this.mDocumentController.IsInUpdate())
            {
                this.mSplitState.Reload();
            }
        }

        public void CorrectionDocumentEditPanelPanelExit()
        {
            // Leaving the panel searches for the correction document with false, and the button
            // below searches with true. Both are skipped during an update.
            if (!this.mDocumentController.IsInUpdate())
            {
                this.SearchCorrectionDocument(false);
            }
        }

        public void CorrectionDocumentEditPanelButtonClick()
        {
            if (!this.mDocumentController.IsInUpdate())
            {
                this.SearchCorrectionDocument(true);
            }
        }

        public void DueDateChange()
        {
            // The due date is marked as changed only for edits made outside a controller update.
            if (!this.mDocumentController.IsInUpdate())
            {
                this.mDueDateChanged = true;
                this.EnableSave();
            }
        }

        public void ValueDateDateFieldExit()
        {
            // Runs only when the value date field was changed and no update is in progress. The
            // due date is recalculated first, then the date is copied to ValueDateField and
            // applied. The VDate copy is disposed afterwards.
            if (!this.mDocumentController.IsInUpdate() && this.mFrame.ValueDateDateField.IsChanged())
            {
                this.CalculateAndSetDueDate();
                using (VDate valueDate = new VDate(this.mFrame.ValueDateDateField.GetVDate()))
                {
                    this.mFrame.ValueDateField.SetDate(valueDate);
                    this.UpdateValueDate(valueDate);
                }
            }
        }

        public void ReferenceEditExit()
        {
            // Runs only for a changed, non-empty reference outside a controller update.
            if (!this.mDocumentController.IsInUpdate() && !string.IsNullOrEmpty(this.mFrame.ReferenceEdit.Text) && this.mFrame.ReferenceEdit.IsChanged())
            {
                if (this.mImpl.IsSalesInvoice())
                {
                    // References on sales invoices are uppercased, with the write made inside a
                    // Guard on the controller.
                    using (Guard guard = new Guard(this.mDocumentController))
                    {
                        this.mFrame.ReferenceEdit.Text = this.mFrame.ReferenceEdit.Text.ToUpper();
                    }
                }
                // With the IsDorleBex licence, the reference also becomes the first split
                // description. It fills the note only when the note is empty.
                if (LicenseAndISWInfo.GetLicenseAndISWInfo().IsDorleBex())
                {
                    using (VString description = new VString(this.mFrame.ReferenceEdit.Text))
                    {
                        this.mSplitState.SetFirstDescription(description);
                    }
                    if (string.IsNullOrEmpty(this.mFrame.NoteMemo.Text))
                    {
                        this.mFrame.NoteMemo.Text = this.mFrame.ReferenceEdit.Text;
                    }
                }
                // Checks that the reference is unique. Receivable documents check by transaction
                // type and financial year, while other documents also pass the document date and
                // the supplier.
                try
                {
                    using (ReferenceNumberUnique referenceNumberUnique = new ReferenceNumberUnique())
                    {
                        using (VString referenceNumber = new VString(this.mFrame.ReferenceEdit.Text))
                        {
                            referenceNumberUnique.SetReferenceNumber(referenceNumber);
                        }
                        if (this.IsInvoiceReceivable())
                        {
                            referenceNumberUnique.SetTransactionType(TransactionTypeEnum.TRANSTYPE_AREDINVNO);
                            referenceNumberUnique.SetOidFinancialYear(this.mStateHelper.GetFinancialYear().GetObjectID());
                        }
                        else
                        {
                            referenceNumberUnique.SetOidFinancialYear(this.mStateHelper.GetFinancialYear().GetObjectID());
                            referenceNumberUnique.SetTransactionType(TransactionTypeEnum.TRANSTYPE_APREDINVNO);
                            referenceNumberUnique.SetDocumentDate(this.mFrame.DocumentDateDateField.GetVDate());
                            referenceNumberUnique.SetOidSupplier(this.mPersonalAccountShort.GetObjectID());
                        }
                        InvoiceOrCreditNoteTransaction.IsReferenceNumberUnique(referenceNumberUnique);
                    }
                }
                catch (VException vException)
                {
                    // Any VException from the check is shown, and the reference is still copied
                    // below.
                    this.mDocumentController.ShowException(vException);
                }
                // The reference number field always takes the final text of the reference,
                // uppercased for sales invoices.
                this.mFrame.ReferenceNumberEdit.Text = this.mFrame.ReferenceEdit.Text;
            }
        }

        public bool IsChartOfAccountsActionEnabled()
        {
            // The chart of accounts action is available unless the preconditions failed.
            return !this.mPreconditionsFailed;
        }

        public void DunningAddressChanged()
        {
            this.EnableSave();
            // Dunning address fields are required only when a dunning address has been entered. An
            // empty address makes them optional again.
            if (this.mFrame.DunningCustSuppAddressPanel.GetPersonalAccountAddress().IsEmpty)
            {
                this.mFrame.DunningCustSuppAddressPanel.VFieldsRequired = false;
            }
            else
            {
                this.mFrame.DunningCustSuppAddressPanel.VFieldsRequired = true;
            }
        }
    }
}
