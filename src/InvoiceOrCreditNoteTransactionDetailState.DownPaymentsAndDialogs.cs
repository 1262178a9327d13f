/*
 * Holds helper members of the invoice and credit note detail state that work on the shared form
 * (mFrame), the split state (mSplitState) and the company and jurisdiction data from mStateHelper.
 * Form values are copied into bank addresses and a foreign currency rate, and form fields and tab
 * pages are shown or hidden per jurisdiction and per final down payment mode. Control accounts and
 * flattened down payment entries are passed on to the split state. The dialog getters create each
 * dialog on first use and return the same instance afterwards. Dispose releases the resources in a
 * fixed chain where each step runs even if an earlier one throws.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VPersonalAccountDialogs;
using VarCom10;
using BaseWrapper;
using FrameworkStringLists;
using NomledgerWrapper;
using NomledgerStringLists;
using NomledgerComponents;
using NomledgerHelpers;
using Nomledger;
using NomledgerDialogs;
using PersonalAccWrapper;
using PersonalAccComponents;
using FrameworkWrapper;
using VNLAccountOpenItem;

namespace VInvoiceOrCreditNoteTransaction
{
    public partial class InvoiceOrCreditNoteTransactionDetailState : BaseTransactionDetailState<InvoiceOrCreditNoteTransaction, SumTotals, InvoiceOrCreditNoteTransactionWithBatchTotals>,
                                                       DataChangedListenerInterface<int>,
                                                       IForeignAmountRateBaseAmountInvoiceOrCreditNoteDetailState
    {
        public delegate void FocusNextFieldDelegate();

        public static string STATE_ID = "InvoiceOrCreditNoteTransactionDetailState";

        /// <summary>
        /// Updates the given bankAddress in place from the form fields: the Bank is read out,
        /// changed and written back. The bank and its postal address both get their country from
        /// GetCountryShort.
        /// </summary>
        private void RetrieveBankAddress(BankAddress bankAddress)
        {
            Bank bank = null;
            PostalAddress postalAddress = null;

            bank = bankAddress.BankOfBankAddress;
            postalAddress = bank.PostalAddress;
            postalAddress.Country = GetCountryShort();
            bank.Country = GetCountryShort();
            bank.PostalAddress = postalAddress;
            bank.SortingCode = mFrame.BankCodeNumberField1.Text;
            bank.Name = mFrame.BanknameEdit.Text;
            bank.Branch = mFrame.BranchVEdit.Text;
            bank.OtherReference = mFrame.IbanVEdit.Text;
            bank.Swift = mFrame.SwiftVEdit.Text;
            
            int index = mFrame.LanguageComboBox.SelectedIndex;
            // GetObject takes the selected combo index by reference and maps it to a language
            // object.
            bank.Language = mLanguageStringList.GetObject(ref index);
            
            bankAddress.BankOfBankAddress = bank;
            bankAddress.SepaMandate = mFrame.SepaMandateEdit.Text;
            bankAddress.SepaMandateDate = mFrame.SepaMandateDateField.GetVDate().ToDateTime();
            bankAddress.BasicDirectDebit = mFrame.BasicDirectDebitCheckBox.Checked;
            bankAddress.OneOffDirectDebit = mFrame.OneOffDirectDebitCheckBox.Checked;
            // On the receivable side the creditor identifier is not written at all, so any
            // existing value is kept.
            if (!IsInvoiceReceivable()) // only for creditors
            {
                bankAddress.CreditorIdentifier = mFrame.SEPACreditorIdentifierEdit.Text;
            }
            bankAddress.AccountNumber = mFrame.AccountNumberEdit.Text;
            bankAddress.MemberNumber = mFrame.UserNumberEdit.Text;
            bankAddress.PostChequeAccountNumber = mFrame.PCCodeEdit.Text;
        }

        /// <summary>
        /// Sets each control's visibility in both directions, so running this again for another
        /// jurisdiction fully resets the layout.
        /// </summary>
        private void AdjustGui(BaseWrapper.Jurisdiction jurisdiction)
        {
            mFrame.VTaxRegisterAndDocumentTypePanel1.SetWithoutTaxRegister(!jurisdiction.UsesTaxRegister);

            // The correction document panel appears only when the jurisdiction uses correction
            // documents and the transaction is not recurring.
            if (jurisdiction.UsesCorrectionDocument && !mIsRecurring)
            {
                mFrame.CorrectionDocumentPanel.Visible = true;
            }
            else
            {
                mFrame.CorrectionDocumentPanel.Visible = false;
            }

            // Ksef number
            bool bUsesKsefNumber = jurisdiction.UsesKsefNumber;
            mFrame.KsefNumberTypeComboBox.Visible = bUsesKsefNumber;
            mFrame.KsefNumberEdit.Visible = bUsesKsefNumber;
            mFrame.KsefNumberLabel.Visible = bUsesKsefNumber;
            mFrame.KsefNumberTypeLabel.Visible = bUsesKsefNumber;

            // tax date
            mFrame.TaxDateField.Visible = jurisdiction.UsesTaxDate;
            mFrame.TaxDateLabel.Visible = jurisdiction.UsesTaxDate;

            // User number and PC code fields appear only for ESR jurisdictions on the payable
            // side.
            bool bUsesUserNumberAndPCCode = (jurisdiction.UsesESR && !IsInvoiceReceivable());
            mFrame.UserNumberEdit.Visible = bUsesUserNumberAndPCCode;
            mFrame.UserNumberLabel.Visible = bUsesUserNumberAndPCCode;
            mFrame.PCCodeEdit.Visible = bUsesUserNumberAndPCCode;
            mFrame.PCCodeLabel.Visible = bUsesUserNumberAndPCCode;

            // The JPK VAT tab is hidden for recurring transactions even when the jurisdiction uses
            // it.
            if (mStateHelper.GetJurisdiction().UsesJPKVAT &&
                !mIsRecurring)
            {
                mFrame.PageControl1.ShowPage(mFrame.JpkVatTabSheet);
            }
            else
            {
                mFrame.PageControl1.HidePage(mFrame.JpkVatTabSheet);
            }

            if (jurisdiction.UsesDeliveryAddress)
            {
                mFrame.PageControl1.ShowPage(mFrame.DeliveryAddressTabSheet);
            }
            else
            {
                mFrame.PageControl1.HidePage(mFrame.DeliveryAddressTabSheet);
            }

            // The dunning address tab depends only on whether mImpl reports a sales invoice, not
            // on the jurisdiction.
            if(mImpl.IsSalesInvoice())
            {
                mFrame.PageControl1.ShowPage(mFrame.DunningAddressTabSheet);
            }
            else
            {
                mFrame.PageControl1.HidePage(mFrame.DunningAddressTabSheet);
            }

            // date of receipt and delivery date
            bool bDateOfReceiptAndDeliveryDateVisible = ( mIsPurchaseRegisterInvoice || mStateHelper.GetCompanyShort().Jurisdiction == JurisdictionEnum.JurisdictionUK ) ;
            
            // Shown for purchase register invoices or for any UK company; for example, a UK sales
            // invoice still shows both dates.
            mFrame.DateOfReceiptLabel.Visible = bDateOfReceiptAndDeliveryDateVisible;
            mFrame.DateOfReceiptDateField.Visible = bDateOfReceiptAndDeliveryDateVisible;
            mFrame.DeliveryDateLabel.Visible = bDateOfReceiptAndDeliveryDateVisible;
            mFrame.DeliveryDateField.Visible = bDateOfReceiptAndDeliveryDateVisible;
        }

        private void InitializeOnce()
        {
            // Guard so the ESR view is disabled only on the first call; later calls return at
            // once.
            if (mInitializedOnce)
            {
                return;
            }

            mImpl.EnableESRView(false);

            mInitializedOnce = true;
        }

        /// <summary>
        /// With add false, both the open item and down payment request sheets are hidden and the
        /// down payment entries are cleared. With add true, the open item sheet is shown and the
        /// finance setup decides whether the request data sheet is shown as well. focusNLTabSheet
        /// only controls whether focus moves.
        /// </summary>
        private void InitializeFinalDownPayment(bool add, bool focusNLTabSheet)
        {
            mSplitState.SetFinalInvoiceOrCreditNote(add);
            if (!add)
            {
                mFrame.NominalAccountSplitPanel1.PageControl1.HidePage(mOpenItemSheet);
                mSplitState.SetDownPaymentEntries(null);
                mSplitState.SetDownPaymentTaxEntries(null);
                if (focusNLTabSheet)
                {
                    mFrame.NominalAccountSplitPanel1.FocusNLTabSheet();
                }
                mFrame.NominalAccountSplitPanel1.PageControl1.HidePage(mDownPaymentRequestDataSheet);
            }
            else
            {
                mFrame.NominalAccountSplitPanel1.PageControl1.ShowPage(mOpenItemSheet);
                if (mStateHelper.GetFinanceSetup().GetFinalInvoiceWithDownPaymentRequest())
                {
                    // In request mode focus goes to the NL sheet; otherwise it goes to the open
                    // item sheet.
                    if (focusNLTabSheet)
                    {
                        mFrame.NominalAccountSplitPanel1.FocusNLTabSheet();
                    }

                    mFrame.NominalAccountSplitPanel1.PageControl1.ShowPage(mDownPaymentRequestDataSheet);
                    mSplitState.SetDownPaymentRequest(true);
                }
                else
                {
                    if (focusNLTabSheet)
                    {
                        mFrame.NominalAccountSplitPanel1.FocusTabSheet(mOpenItemSheet);
                    }
                    mFrame.NominalAccountSplitPanel1.PageControl1.HidePage(mDownPaymentRequestDataSheet);
                    mSplitState.SetDownPaymentRequest(false);
                }
            }
        }

        private void CheckAndSetControlAccount(PersonalAccount personalAccount, VDate transactionDate, FinancialYear financialYear)
        {
            // Does nothing for a new account, an empty date or a new financial year, leaving the
            // split state's first account unchanged.
            if (personalAccount.IsNew() || transactionDate.IsEmpty() || financialYear.IsNew())
            {
                return;
            }
            ObjectID financialYearID = new ObjectID(financialYear.GetObjectID());
            NominalLedgerItemMedium controlAccount = new NominalLedgerItemMedium(personalAccount.GetControlAccount(transactionDate, financialYearID));
            // The ID wrapper is disposed once the control account has been fetched, and the medium
            // item is disposed after the split state has been given it.
            financialYearID.Dispose();

            mSplitState.SetFirstAccount(controlAccount);
            controlAccount.Dispose();
        }

        private void SetDownPaymentDatas(List<DownPaymentData> datas)
        {
            List<NominalLedgerEntry> nlEntries;
            List<NominalLedgerEntry> nlTaxEntries;
            int j;

            nlEntries = null;
            nlTaxEntries = null;

            // The previous list is freed before being replaced, and the state then keeps the list
            // it is given.
            NetHelpers.delVec(ref mDownPaymentDatas);

            mDownPaymentDatas = datas;
            // A null list clears both the entry and tax entry lists in the split state.
            if (mDownPaymentDatas == null)
            {
                mSplitState.SetDownPaymentEntries(null);
                mSplitState.SetDownPaymentTaxEntries(null);
            }
            else
            {
                List<NominalLedgerEntry> downpaymentEntries = new List<NominalLedgerEntry>();
                List<NominalLedgerEntry> downpaymentTaxEntries = new List<NominalLedgerEntry>();

                // Flattens every down payment into one entry list: a copy of its PA entry marked
                // with SetPAEntry(1), followed by its NL entries, with the tax entries collected
                // in a separate list. For example, two down payments with two NL entries each give
                // six entries: PA, NL, NL, PA, NL, NL.
                for (int i = 0; i < mDownPaymentDatas.Count; ++i)
                {
                    DownPaymentData element = mDownPaymentDatas[i];
                    NominalLedgerEntry entry = new NominalLedgerEntry(element.GetPAEntry());
                    entry.SetPAEntry(1);
                    downpaymentEntries.Add(entry);

                    nlEntries = element.GetNominalLedgerEntries();
                    for (j = 0; j < nlEntries.Count; ++j)
                    {
                        downpaymentEntries.Add(nlEntries[j]);
                    }

                    nlTaxEntries = element.GetNominalLedgerTaxEntries();
                    for (j = 0; j < nlTaxEntries.Count; ++j)
                    {
                        downpaymentTaxEntries.Add(nlTaxEntries[j]);
                    }
                }

                mSplitState.SetDownPaymentEntries(downpaymentEntries);
                mSplitState.SetDownPaymentTaxEntries(downpaymentTaxEntries);
            }
        }

        /// <summary>
        /// True only under the IsDalbeza licence or the company note marker, and only for UK
        /// companies. With a tax code selected (index above 0), the tax code's invoice rate base
        /// date decides. With index 0 or below, or with no tax code string list, the result is
        /// true.
        /// </summary>
        private bool IsDocumentDateBaseDateForRateForBelvono()
        {
            // the base date to determine the invoice rate is taken from the applied tax code
            if (LicenseAndISWInfo.GetLicenseAndISWInfo().IsDalbeza() ||
                mStateHelper.GetCompany().Note.Contains("%UseInvRateBaseDateBasedOnTaxcode%"))
            {
                if (mStateHelper.GetCompanyShort().Jurisdiction == JurisdictionEnum.JurisdictionUK)
                {
                    int index = mFrame.TaxCodeComboBox.SelectedIndex;
                    if (index > 0)
                    {
                        TaxCode taxcode = null;
                        
                        if (mTaxCodeStringList != null)
                        {
                            mTaxCodeStringList.GetTaxCode(ref taxcode, index);

                            // The tax code is disposed after its base date has been read.
                            using (taxcode)
                            {
                                return (taxcode.GetTaxCodeShort().GetBaseDateInvRate() ==
                                        BaseDateInvRateEnum.BaseDateInvRateTransactionDate);
                            }
                        }
                    }

                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Same rule as IsDocumentDateBaseDateForRateForBelvono but for the tax rate; with no tax
        /// code chosen it returns false instead of true.
        /// </summary>
        private bool IsDocumentDateBaseDateForTaxRateForBelvono()
        {
            // Same licence, marker and UK checks as above, but compares the tax code's tax-rate
            // base date setting; every other path returns false.
            if (LicenseAndISWInfo.GetLicenseAndISWInfo().IsDalbeza() ||
                mStateHelper.GetCompany().Note.Contains("%UseInvRateBaseDateBasedOnTaxcode%"))
            {
                if (mStateHelper.GetCompanyShort().Jurisdiction == JurisdictionEnum.JurisdictionUK)
                {
                    int index = mFrame.TaxCodeComboBox.SelectedIndex;
                    if (index > 0)
                    {
                        TaxCode taxcode = null;

                        if (mTaxCodeStringList != null)
                        {
                            mTaxCodeStringList.GetTaxCode(ref taxcode, index);

                            using (taxcode)
                            {
                                BaseDateInvTaxRateEnum e = taxcode.GetTaxCodeShort().GetBaseDateInvTaxRate();
                                return (taxcode.GetTaxCodeShort().GetBaseDateInvTaxRate() ==
                                        BaseDateInvTaxRateEnum.BaseDateInvTaxRateTransactionDate);
                            }
                        }
                    }
                }
            }

            return false;
        }

        // returns null if no foreign currency or the foreign currency with the
        // currency rate and the base amount.
        // The caller has the ownership of the foreign currency rate.
        private ForeignCurrencyRate GetForeignCurrencyRate()
        {
            ForeignCurrencyRate foreignCurrencyRate = null;
            VCurrency enteredCurrency;

            foreignCurrencyRate = null;

            enteredCurrency = mFrame.VForeignAmountRateBaseAmountPanel1.GetEnteredCurrency();

            // No currency entered, or the base currency entered, gives null, so base-currency
            // documents carry no rate object.
            if ( enteredCurrency != null &&
                 !mStateHelper.GetBaseCurrency().IsEqual( enteredCurrency ) )
            {
                foreignCurrencyRate = new ForeignCurrencyRate();
                foreignCurrencyRate.SetCurrency(enteredCurrency);
                foreignCurrencyRate.SetConversionRate(
                    mFrame.VForeignAmountRateBaseAmountPanel1.GetConversionRate());

                // Recurring transactions get currency and conversion rate but no base total.
                if(!mIsRecurring)
                {
                    VFixed baseTotal = null;
                    mFrame.VForeignAmountRateBaseAmountPanel1.GetBaseAmount(ref baseTotal);
                    // The base amount is disposed after SetBaseTotal has been called.
                    using (baseTotal)
                    {
                        foreignCurrencyRate.SetBaseTotal(baseTotal);
                    }                    
                }
            }

            return foreignCurrencyRate;
        }

        private TVSelectPersonalAccountForm GetSelectPersonalAccountForm()
        {
            // Created on first call with the document controller and reused afterwards; the other
            // dialog getters below follow the same pattern.
            if (mPersonalAccountSelectionDialog == null)
                mPersonalAccountSelectionDialog = new TVSelectPersonalAccountForm(mDocumentController);

            return mPersonalAccountSelectionDialog;
        }

        private TVSearchTransactionDialog GetSearchTransactionDialog()
        {
            if (mSearchTransactionDialog == null)
            {
                mSearchTransactionDialog = new TVSearchTransactionDialog(mDocumentController);
                // The search options are set once when the dialog is created, not on later calls.
                mSearchTransactionDialog.SetSearchPuraIva(true);
                mSearchTransactionDialog.VTransactionSearchListFrame1.StartStopVPanel.Visible = true;
            }

            return mSearchTransactionDialog;
        }

        private TInputESRDialog GetInputESRDialog()
        {
            if (mInputESRDialog == null)
            {
                mInputESRDialog = new TInputESRDialog();
            }

            return mInputESRDialog;
        }

        private TInputSwissQRCodeDialog GetInputSwissQRCodeDialog()
        {
            if (mInputSwissQRCodeDialog == null)
            {
                mInputSwissQRCodeDialog = new TInputSwissQRCodeDialog();
            }

            return mInputSwissQRCodeDialog;
        }
        private TVSelectEInvoiceForm GetSelectEInvoiceForm()
        {
            if (mSelectEInvoiceForm == null)
            {
                mSelectEInvoiceForm = new TVSelectEInvoiceForm();
            }

            return mSelectEInvoiceForm;
        }

        private TVOverdraftCreditLimitForm GetOverdraftCreditLimitForm()
        {
            if (mOverdraftCreditLimitForm == null)
            {
                mOverdraftCreditLimitForm = new TVOverdraftCreditLimitForm();
            }

            return mOverdraftCreditLimitForm;
        }

        private TVPersonalAccountNotesForm GetPersonalAccountNotesForm()
        {
            if (mPersonalAccountNotesForm == null)
            {
                mPersonalAccountNotesForm = new TVPersonalAccountNotesForm();
            }

            return mPersonalAccountNotesForm;
        }

        protected override void Dispose(bool disposing)
        {
            // Each step sits in a finally of the previous one, so ReleaseResources, the base
            // disposal, mDocumentDate and mIsInvoiceReceivable are all disposed in that order even
            // if an earlier step throws.
            if (disposing)
            {
                try
                {
                    ReleaseResources();
                }
                finally
                {
                    try
                    {
                        base.Dispose(true);
                    }
                    finally
                    {
                        try
                        {
                            mDocumentDate.Dispose();
                        }
                        finally
                        {
                            mIsInvoiceReceivable.Dispose();
                        }
                    }
                }
            }
            else
            {
                // When not disposing, only the base class is called and the fields here are left
                // alone.
                base.Dispose(false);
            }
        }
    }
}
