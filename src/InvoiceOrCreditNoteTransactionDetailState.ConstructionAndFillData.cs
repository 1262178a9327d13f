using BaseWrapper;
using FrameworkStringLists;
using FrameworkWrapper;
using Nomledger;
using NomledgerComponents;
using NomledgerHelpers;
using NomledgerWrapper;
using PersonalAccWrapper;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VarCom10;
using VNLAccountOpenItem;
using VPersonalAccStringLists;

namespace VInvoiceOrCreditNoteTransaction
{
    public partial class InvoiceOrCreditNoteTransactionDetailState : BaseTransactionDetailState<InvoiceOrCreditNoteTransaction, SumTotals, InvoiceOrCreditNoteTransactionWithBatchTotals>, DataChangedListenerInterface<int>, IForeignAmountRateBaseAmountInvoiceOrCreditNoteDetailState
    {
        private bool mOnlyForDisplay;

        /// <summary>
        /// The detail state of the entry page (navigator: the transaction list) or of the search
        /// detail page (navigator: the search list). autoCreate starts a new entry after each save.
        /// </summary>
        public InvoiceOrCreditNoteTransactionDetailState(TVInvoiceOrCreditNoteTransactionDetailPanel frame, InvoiceOrCreditNoteTransactionController controller, VState navigator, bool autoCreate)
            : base(controller)
        {
            mFrame = frame;
            // The implementation object reads mFrame in its constructor.
            mImpl = new InvoiceOrCreditNoteTransactionDetailStateImpl(this);
            mStateHelper = new VAccountingStateHelper(controller);
            mSplitState = new NominalLedgerSplitState(mFrame.NominalAccountSplitPanel1, controller);
            mSplitState.AddDataChangedListener(this);
            mInstalmentListState = new InvoiceOrCreditNoteInstalmentListState(mFrame.InstalmentListFrame, controller, this);
            mPersonalAccount = new PersonalAccount();
            mPersonalAccountShort = new PersonalAccountShort();
            mCorrectionDocumentTransaction = new InvoiceOrCreditNoteTransaction();
            mOneOffMap = new SortedList<string, InvoiceOrCreditNoteTransaction>();
            mIsInvoiceReceivable = new OptBool();
            mDocumentDate = new VDate();
            mPACustomerPaymentTypeStringList = new PACustomerPaymentTypeStringList();
            mPASupplierPaymentTypeStringList = new PASupplierPaymentTypeStringList();
            mDiscountTypeStringList = new DiscountTypeStringList();
            mPATypeStringList = new PATypeStringList();
            mInvoiceTransactionTypeStringList = new InvoiceTransactionTypeStringList();
            mKsefNumberTypeStringList = new KsefNumberTypeStringList();
            mCountryShortStringList = new CountryShortStringList();
            mLanguageStringList = new LanguageStringList();
            // Index 1 is output tax (sales), index 0 input tax (purchases).
            mTaxTypeStringList = new TTntStringList();
            mTaxTypeStringList.Add("Input tax");
            mTaxTypeStringList.Add("Output tax");
            mStringList = new TTntStringList();
            mStringList.Add("Tax code not allowed.");
            mStringList.Add("Save the changes?");
            mStringList.Add("");
            mStringList.Add("Sequence number");
            mStringList.Add("");
            mStringList.Add("PC payments");
            mStringList.Add("Term of payment does not exist");
            mStringList.Add("VAT number not checked");
            mVATCheckIsLicensed = LicenseAndISWInfo.GetLicenseAndISWInfo().IsLicensed("VATCheck");
            mIsDorleBex = LicenseAndISWInfo.GetLicenseAndISWInfo().IsDorleBex();
            mIsIxtalin = false;
            mIsRecurring = false;
            mIsPurchaseRegisterInvoice = false;
            mAutoCreate = autoCreate;
            mFrame.TransactionTypeComboBox.Items.AddRange(mInvoiceTransactionTypeStringList.Strings.ToArray());
            mFrame.TypeOfPaymentComboBox.Items.AddRange(mPACustomerPaymentTypeStringList.Strings.ToArray());
            mFrame.TypeOfPayment1ComboBox.Items.AddRange(mPASupplierPaymentTypeStringList.Strings.ToArray());
            mFrame.DiscountTypeComboBox.Items.AddRange(mDiscountTypeStringList.Strings.ToArray());
            mFrame.TaxTypeComboBox.Items.AddRange(mTaxTypeStringList.Strings.ToArray());
            mFrame.KsefNumberTypeComboBox.Items.AddRange(mKsefNumberTypeStringList.Strings.ToArray());
            mFrame.LanguageComboBox.Items.AddRange(mLanguageStringList.Strings.ToArray());
            mFrame.CountryComboBox.VItems = mCountryShortStringList;
            // AdjustJPKVAT moves the JPK controls back to these places.
            mMKLabelLocation = mFrame.MKLabel.Location;
            mMKCheckBoxLocation = mFrame.MKCheckBox.Location;
            mVATRRLabelLocation = mFrame.VATRRLabel.Location;
            mVATRRCheckBoxLocation = mFrame.VATRRCheckBox.Location;
            mMPPLabelLocation = mFrame.MPPLabel.Location;
            mMPPCheckBoxLocation = mFrame.MPPCheckBox.Location;
            mIndicatorsLabelLocation = mFrame.IndicatorsLabel.Location;
            mTPLabelLocation = mFrame.TPLabel.Location;
            mTPCheckBoxLocation = mFrame.TPCheckBox.Location;
            mTTWNTLabelLocation = mFrame.TTWNTLabel.Location;
            mTTWNTCheckBoxLocation = mFrame.TTWNTCheckBox.Location;
            // The down-payment sheets and their states are used by UpdateActions, RetrieveData and
            // Accept, so they are made here and not only while translations are recorded.
            InitializeTranslation();
            SetNavigator(navigator);
        }

        public override void Initialize()
        {
            InitializeFrame();
            InitializeOnce();
            CheckCompany();
            mTaxConversionRateIsEnabled = mStateHelper.GetJurisdiction().UsesTaxDate;
            base.Initialize();
        }

        /// <summary>
        /// Shows mBo: the fill side of RetrieveData.
        /// </summary>
        public override void FillData()
        {
            using (Guard guard = new Guard(mDocumentController))
            {
                mFrame.TransactionTypeComboBox.SelectedIndex = InvoiceOrCreditNoteTransactionController.GetTransactionTypeIndex(mBo);
                mIsCreditNote = IsCreditNote();
                // A new entry takes the tax of its ledger: output tax for receivables, input tax for payables.
                bool inputTax = mBo.IsNew() ? !IsInvoiceReceivable() : mBo.GetNominalTransactionBase().IsInputTax();
                mFrame.TaxTypeComboBox.SelectedIndex = inputTax ? 0 : 1;
                // The company's base currency, set on every fill (the company may have changed). The bank choice
                // of the account set below (DoVelvitraBankAccountChange) reads the entered currency, which the
                // panel starts as the base currency while it has none.
                mFrame.VForeignAmountRateBaseAmountPanel1.SetBaseCurrency(mStateHelper.GetBaseCurrency());
                using (PersonalAccountEntry entry = new PersonalAccountEntry(mBo.GetPersonalAccountEntry()))
                using (PersonalAccountEntryOpenItem openItem = new PersonalAccountEntryOpenItem())
                {
                    if (entry.HasPersonalAccountEntryOpenItem())
                    {
                        openItem.Assign(entry.GetPersonalAccountEntryOpenItem());
                    }
                    using (PersonalAccountShort account = new PersonalAccountShort(entry.GetPersonalAccountShort()))
                    {
                        if (account.IsNew())
                        {
                            ClearPersonalAccount();
                        }
                        else
                        {
                            using (PersonalAccount fullAccount = new PersonalAccount(account))
                            {
                                SetPersonalAccount(fullAccount);
                            }
                        }
                    }
                    // A new entry's dates start at the helper's date (today).
                    Func<VDate, VDate> orToday = date => mBo.IsNew() && date.IsEmpty() ? mStateHelper.GetDate() : date;
                    mFrame.VTransactionDateFinancialYearPanel1.SetDate(orToday(mBo.GetTransactionDate()));
                    // The checks of the reference and the sequence number read the helper's year: the one of this entry.
                    FinancialYear financialYear = null;
                    mFrame.VTransactionDateFinancialYearPanel1.GetFinancialYear(ref financialYear);
                    mStateHelper.SetFinancialYear(financialYear);
                    mSplitState.SetFinancialYear(financialYear);
                    // The balance of the entry's own account, and with it the overdraft and notes buttons.
                    UpdatePersonalAccountBalance(mStateHelper.GetBaseCurrency());
                    mDocumentDate.op_Assign(orToday(mBo.GetDocumentDate()));
                    mFrame.DocumentDateDateField.SetDate(mDocumentDate);
                    mFrame.DocDateField.SetDate(mDocumentDate);
                    mFrame.TaxDateField.SetDate(orToday(mBo.GetTaxDate()));
                    mFrame.DeliveryDateField.SetDate(orToday(mBo.GetDeliveryDate()));
                    mFrame.DateOfReceiptDateField.SetDate(orToday(mBo.GetDateOfReceipt()));
                    mFrame.ValueDateDateField.SetDate(orToday(openItem.GetInvoiceValueDate()));
                    mFrame.ValueDateField.SetDate(mFrame.ValueDateDateField.GetVDate());
                    UpdateDueDate(orToday(openItem.GetDueDate()));
                    mFrame.ReferenceEdit.Text = mBo.GetReferenceNumber().op_Implicit();
                    mFrame.ReferenceNumberEdit.Text = mFrame.ReferenceEdit.Text;
                    mFrame.SequenceNumberEdit.Text = mBo.GetSequenceNumber().op_Implicit();
                    mFrame.ProcessIdEdit.Text = mBo.GetProcessId().op_Implicit();
                    // Nothing held or listed for the entry before stays: a final invoice (types 2 and 3) shows
                    // the down-payment lines stored with it and starts its lists from its own order number.
                    SetDownPaymentDatas(null);
                    mOpenItemCallbackListState.Empty();
                    mDownPaymentRequestDataCallbackListState.Empty();
                    InitializeFinalDownPayment(mFrame.TransactionTypeComboBox.SelectedIndex == 2 || mFrame.TransactionTypeComboBox.SelectedIndex == 3, false);
                    ProcessIdEditExit();
                    mFrame.NoteMemo.Text = mBo.GetNote().ToString();
                    mFrame.KsefNumberEdit.Text = mBo.GetKsefNumber().op_Implicit();
                    mFrame.KsefNumberTypeComboBox.SelectedIndex = mKsefNumberTypeStringList.GetIndex(mBo.GetKsefNumberType());
                    mFrame.DiscountTypeComboBox.SelectedIndex = mDiscountTypeStringList.GetIndex(openItem.GetDiscountType());
                    mFrame.NoNetBalanceVCheckBox.Checked = mBo.IsNoNetBalance();
                    mFrame.CostingAlreadyPostedCheckBox.Checked = mBo.GetNominalTransactionBase().IsCostingAlreadyPosted();
                    mFrame.IsEInvoiceCheckBox.Checked = mBo.IsEinvoice();
                    mFrame.EInvoiceFileNameEdit.Text = mBo.GetEInvoiceFileName().op_Implicit();
                    mFrame.VForeignAmountRateBaseAmountPanel1.SetEnteredCurrency(mBo.HasForeignCurrencyRate() ? mBo.GetForeignCurrencyRate().GetCurrency() : mStateHelper.GetBaseCurrency());
                    mFrame.VForeignAmountRateBaseAmountPanel1.SetAmount(mBo.GetTotal());
                    if (mBo.HasForeignCurrencyRate())
                    {
                        mFrame.VForeignAmountRateBaseAmountPanel1.SetForeignCurrencyRate(mBo.GetForeignCurrencyRate());
                    }
                    // The split takes the currency and rates before its lines, so their base amounts follow them.
                    mSplitState.SetCurrency(GetSelectedCurrency());
                    mSplitState.SetForeignCurrencyRate(GetForeignCurrencyRate());
                    ConversionRate taxRate = mTaxConversionRate = mBo.GetTaxConversionRate() ?? GetTaxConversionRateStruct(GetSelectedCurrency(), mStateHelper.GetBaseCurrency());
                    mFrame.TaxRateNumberField.SetFixed(taxRate.GetRate());
                    if (mTaxConversionRateIsEnabled)
                    {
                        mFrame.TaxRateIsInverseCheckBox.Checked = taxRate.IsInverseRate();
                    }
                    mSplitState.SetConversionRateForTaxEntry(taxRate);
                    InitializeTax();
                    List<ObjectID> fixTaxCodes = mBo.GetOidFixTaxCodes();
                    mFrame.TaxCodeComboBox.SelectedIndex = fixTaxCodes != null && fixTaxCodes.Count > 0 ? Math.Max(0, mTaxCodeStringList.GetIndexByOid(fixTaxCodes[0])) : 0;
                    UpdateTaxCodeDescription();
                    UpdateVatPercent();
                    TermOfPayment term = openItem.GetTermOfPayment();
                    mFrame.TermOfPaymentField1.SetTermOfPayment(term);
                    VFixed percentDiscount = null;
                    GetPercentDiscount(ref percentDiscount);
                    mFrame.TermsOfPaymentPercentPanel.Caption = percentDiscount > 0 || (term != null && term.IsInstalmentByAmountPaymentCondition()) ? FixedHelper.GetViewFixed(percentDiscount.op_Subscript(2)) + " %" : "";
                    mFrame.TermOfPaymentDescriptionPanel.Text = term == null ? "" : term.GetLocalizedDescription().op_Implicit();
                    SetPaymentType(openItem.GetPaymentType(), true);
                    EnableInstalment(term != null && term.IsInstalmentByAmountPaymentCondition());
                    if (mPersonalAccountShort.IsOneOffAccount() && openItem.HasOneOffAddress())
                    {
                        mFrame.VCustSuppAddressPanel1.SetPersonalAccountAddress(openItem.GetOneOffAddress());
                    }
                    mSplitState.SetEntries(mBo.GetNominalLedgerEntries());
                    mSplitState.SetTaxEntries(mBo.GetNominalLedgerTaxEntries());
                    if (IsInvoiceReceivable())
                    {
                        FillCustomerSpecificData(openItem.HasCustomerSpecificData() ? openItem.GetCustomerSpecificData() : new PersonalAccWrapper.personalacc.CustomerSpecificData());
                    }
                    else
                    {
                        FillSupplierSpecificData(openItem.HasSupplierSpecificData() ? openItem.GetSupplierSpecificData() : new PersonalAccWrapper.personalacc.SupplierSpecificData());
                    }
                }
                FillJPKVAT();
                FillJurisdictionDependentData();
                mFrame.HasCorrectionDocumentVCheckBox.Checked = mBo.IsCorrectionDocument();
                mOidCorrectionDocumentTransaction = mBo.HasCorrectionDocument() ? mBo.GetCorrectionDocument().GetOidInvoiceOrCreditNote() : "";
                mFrame.CorrectionDocumentVEditPanel.Text = mBo.HasCorrectionDocument() ? mBo.GetCorrectionDocument().GetReferenceNumber() : "";
                mDueDateChanged = false;
                mValueDateChanged = false;
                mDeliveryDateChanged = false;
                mDateOfReceiptChanged = false;
                mDocumentDateChanged = false;
                mTaxDateChanged = false;
                UpdateTransactionDate();
                // The VAT fields show the tax of the lines just set (empty without a tax code).
                mImpl.UpdateVat();
                UpdateSums();
                CheckSequenceNumber();
            }
            // A saved transaction that is journalized or cancelled, and every transaction shown for
            // display only, can no longer be changed.
            if (mOnlyForDisplay || mBo.IsCancelled() || mBo.IsJournalized())
            {
                DisableView();
            }
            else
            {
                EnableView(!mPersonalAccountShort.IsNew());
            }
            mInstalmentListState.Initialize();
            mChanged = false;
        }

        /// <summary>
        /// The field of the input loop the user chose (the form's checked loop action): the numpad +
        /// key puts the cursor there.
        /// </summary>
        public override Control GetLoopControl()
        {
            TVInvoiceOrCreditNoteTransactionForm form = mDocumentController.GetDocument() as TVInvoiceOrCreditNoteTransactionForm;
            if (form == null)
                return null;
            if (form.InvoiceLoopPAAction.Checked)
                return mFrame.PersonalAccountEditPanel;
            if (form.InvoiceLoopTransactionDateAction.Checked)
                return mFrame.VTransactionDateFinancialYearPanel1.TransactionDateField;
            if (form.InvoiceLoopDocumentDateAction.Checked)
                return mFrame.DocumentDateDateField;
            if (form.InvoiceLoopReferenceNumberAction.Checked)
                return mFrame.ReferenceEdit;
            if (form.InvoiceLoopTransactionTypeAction.Checked)
                return mFrame.TransactionTypeComboBox;
            return mFrame.VTaxRegisterAndDocumentTypePanel1.DocumentTypeComboBox;
        }

        /// <summary>
        /// Shows the transactions for display only: nothing can be changed, deleted or cancelled.
        /// </summary>
        public void SetOnlyForDisplay(bool onlyForDisplay)
        {
            mOnlyForDisplay = onlyForDisplay;
        }

        /// <summary>
        /// The QR twin of InputESRActionExecute: the Swiss QR bill's creditor account finds the
        /// supplier, and its amount, currency and reference fill the entry.
        /// </summary>
        public void InputSwissQRCodeActionExecute()
        {
            if (GetInputSwissQRCodeDialog().ShowDialog() == DialogResult.OK && !IsInvoiceReceivable())
            {
                try
                {
                    OcrBData ocrb = null;
                    GetInputSwissQRCodeDialog().GetOcrBData(ref ocrb);
                    using (ocrb)
                    {
                        // Only a bill with a QR reference is paid like an ESR slip; one without is a bank payment.
                        bool qrReference = !ocrb.GetESRNumber().empty();
                        mEsrBooking = qrReference;
                        if (mPersonalAccount == null || mPersonalAccount.IsNew())
                        {
                            using (PersonalAccountFilter filter = new PersonalAccountFilter())
                            {
                                using (VString iban = new VString(ocrb.GetIban()))
                                {
                                    filter.SetIban(iban);
                                }
                                filter.SetPersonalAccountType(PersonalAccountTypeEnum.SUPPLIER);
                                filter.SetCompany(mStateHelper.GetCompanyShort());
                                filter.SetFillIban(true);
                                if (GetSelectPersonalAccountForm().ShowForm(filter, false, false) == DialogResult.OK)
                                {
                                    SetAndUpdatePersonalAccount(GetSelectPersonalAccountForm().GetSelectedAccount());
                                }
                            }
                        }
                        mFrame.TypeOfPayment1ComboBox.SelectedIndex = mPASupplierPaymentTypeStringList.GetIndex(qrReference ? PaymentTypeEnum.ESR : PaymentTypeEnum.PAYMENT_TYPE_BANK);
                        mImpl.PaymentTypeChanged();
                        mFrame.ESRNumberEdit.Text = ocrb.GetESRNumber().ToString();
                        if (ocrb.HasAmount())
                        {
                            mFrame.VForeignAmountRateBaseAmountPanel1.SetAmount(ocrb.GetAmount());
                            SetFirstAmount(ocrb.GetAmount());
                        }
                        if (ocrb.HasCurrency())
                        {
                            mImpl.SetCurrency(ocrb.GetCurrency());
                        }
                    }
                }
                catch (VException e)
                {
                    mDocumentController.ShowException(e);
                }
            }
        }

        /// <summary>
        /// The due date from the term of payment, counted from the value date.
        /// </summary>
        private void CalculateAndSetDueDate()
        {
            if (mPersonalAccount.IsNew() || !IsTermOfPaymentSelected())
            {
                return;
            }
            using (DueDataResult dueData = new DueDataResult(PersonalAccount.GetDueData(mFrame.ValueDateDateField.GetVDate(), mPersonalAccount.GetObjectID(), GetSelectedTermOfPayment())))
            {
                UpdateDueDate(dueData.GetDueDate());
            }
        }

        private TransactionCategoryEnum GetCategory()
        {
            if (IsInvoiceReceivable())
            {
                return IsCreditNote() ? TransactionCategoryEnum.CreditNoteReceivable : TransactionCategoryEnum.InvoiceReceivable;
            }
            return IsCreditNote() ? TransactionCategoryEnum.CreditNotePayable : TransactionCategoryEnum.InvoicePayable;
        }

        /// <summary>
        /// Finds the customer or supplier by the code (byCode) or the short address typed in the
        /// panel; mustShow opens the selection dialog even when the text matches one account.
        /// </summary>
        private void SearchPersonalAccount(bool byCode, bool mustShow)
        {
            string text = (byCode ? mFrame.PersonalAccountEditPanel.Text : mFrame.PersonalAccountDetailEditPanel.Text).Trim();
            if (text.Length == 0 && !mustShow)
            {
                ClearPersonalAccount();
                return;
            }
            using (PersonalAccountFilter filter = new PersonalAccountFilter())
            {
                using (VString value = new VString(text))
                {
                    if (byCode)
                    {
                        filter.SetCode(value);
                    }
                    else
                    {
                        filter.SetShortAddress(value);
                    }
                }
                filter.SetPersonalAccountType(IsInvoiceReceivable() ? PersonalAccountTypeEnum.CUSTOMER : PersonalAccountTypeEnum.SUPPLIER);
                filter.SetCompany(mStateHelper.GetCompanyShort());
                if (GetSelectPersonalAccountForm().ShowForm(filter, false, mustShow) == DialogResult.OK)
                {
                    SetAndUpdatePersonalAccount(GetSelectPersonalAccountForm().GetSelectedAccount());
                }
                else
                {
                    // Nothing chosen: the fields show the current account again.
                    mFrame.PersonalAccountEditPanel.Text = mPersonalAccountShort.GetCode().ToString();
                    mFrame.PersonalAccountDetailEditPanel.Text = mPersonalAccountShort.GetShortAddress().ToString();
                }
            }
        }

        private void SetAndUpdatePersonalAccount(PersonalAccount account)
        {
            SetPersonalAccount(account);
            PresetJPKData(account);
            // The account's balance, and with it the overdraft and notes buttons.
            UpdatePersonalAccountBalance(mStateHelper.GetBaseCurrency());
            UpdateSums();
            mDocumentController.UpdateActions();
        }

        /// <summary>
        /// Selects the payment type in the box of the ledger side. A type the list lacks selects the
        /// first entry when it is the account's own type (accountDefault) and is ignored otherwise.
        /// </summary>
        private void SetPaymentType(PaymentTypeEnum paymentType, bool accountDefault)
        {
            ComboBox comboBox = IsInvoiceReceivable() ? mFrame.TypeOfPaymentComboBox : mFrame.TypeOfPayment1ComboBox;
            int index = IsInvoiceReceivable() ? mPACustomerPaymentTypeStringList.GetIndex(paymentType) : mPASupplierPaymentTypeStringList.GetIndex(paymentType);
            if (index < 0 && accountDefault && comboBox.Items.Count > 0)
            {
                index = 0;
            }
            if (index >= 0)
            {
                using (new Guard(mDocumentController))
                {
                    comboBox.SelectedIndex = index;
                }
            }
        }

        /// <summary>
        /// True when there are unsaved changes the user wants saved; Cancel stops the caller with an
        /// InternalException.
        /// </summary>
        private bool ShouldSave()
        {
            if (!mChanged || mBo == null)
            {
                return false;
            }
            switch (TVMessageDialog.MessageDlg(mStringList.Strings[1], MessageBoxIcon.Question, MessageBoxButtons.YesNoCancel, 0))
            {
                case DialogResult.Yes:
                    return true;
                case DialogResult.No:
                    return false;
                default:
                    throw new InternalException();
            }
        }

        /// <summary>
        /// EC tax follows the delivery address's EU VAT number where one is entered, else the
        /// account's address.
        /// </summary>
        private void UpdateEcData()
        {
            if (mFrame.DeliveryEcTaxNumberEdit.Text.Length > 0)
            {
                EnableEcTax(mFrame.DeliveryEcTaxNumberEdit.Text, mFrame.DeliveryAddressPanel.GetPostalAddress().Country);
            }
            else if (!mPersonalAccount.IsNew() && !mPersonalAccount.IsOneOffAccount())
            {
                EnableEcTax(mPersonalAccount.GetPersonalAccountAddress().EcTaxNumber, mPersonalAccount.GetPersonalAccountAddress().PostalAddress.Country);
            }
        }

        /// <summary>
        /// Shows the rate of the selected tax code beside it.
        /// </summary>
        private void UpdateVatPercent()
        {
            TaxCode taxCode = null;
            int index = mFrame.TaxCodeComboBox.SelectedIndex;
            if (index > 0 && mTaxCodeStringList != null)
            {
                mTaxCodeStringList.GetTaxCode(ref taxCode, index);
                using (taxCode)
                {
                    mFrame.VatPercentPanel.Text = taxCode.GetTaxRate().GetPercent().ToString() + " %";
                }
            }
            else
            {
                mFrame.VatPercentPanel.Text = "";
            }
        }

        /// <summary>
        /// The country chosen in the bank country box; none chosen (no bank entered) is no country,
        /// as a new bank has.
        /// </summary>
        private CountryShort GetCountryShort()
        {
            int index = mFrame.CountryComboBox.SelectedIndex;
            if (index < 0)
            {
                return new CountryShort();
            }
            return mCountryShortStringList.GetObject(ref index);
        }

        private void GeneralExceptionHandler(VException exception)
        {
            mDocumentController.ShowException(exception);
        }
    }
}
