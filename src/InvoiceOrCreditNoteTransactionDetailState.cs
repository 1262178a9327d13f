/*
 * Holds the state behind the invoice or credit note detail panel: the panel itself (mFrame), the
 * chosen personal account, child list and split states, the lookup string lists, the dialogs
 * opened from the panel, and flags for the dates the user has changed. The class is partial, so
 * these fields are shared with members declared elsewhere in the same class. ReleaseResources
 * tears this object graph down. It first detaches the panel, its amount sub-panel and the document
 * controller from this state, then disposes each dialog, list, helper and child state held here.
 * GetTranslator hands out the panel's translator, so it depends on mFrame being set.
 */
using BaseWrapper;
using FrameworkStringLists;
using FrameworkWrapper;
using Nomledger;
using NomledgerComponents;
using NomledgerHelpers;
using NomledgerStringLists;
using NomledgerWrapper;
using PersonalAccWrapper;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using VarCom10;
using VNLAccountOpenItem;
using VPersonalAccountDialogs;
using VPersonalAccStringLists;

namespace VInvoiceOrCreditNoteTransaction
{
    public partial class InvoiceOrCreditNoteTransactionDetailState : BaseTransactionDetailState<InvoiceOrCreditNoteTransaction, SumTotals, InvoiceOrCreditNoteTransactionWithBatchTotals>, DataChangedListenerInterface<int>, IForeignAmountRateBaseAmountInvoiceOrCreditNoteDetailState
    {
        /// <summary>
        /// Panel whose controls this state drives. ReleaseResources and GetTranslator dereference
        /// it without a null check, so it must be assigned before either is called.
        /// </summary>
        internal TVInvoiceOrCreditNoteTransactionDetailPanel mFrame;

        internal PersonalAccount mPersonalAccount;

        internal PersonalAccountShort mPersonalAccountShort;

        public InvoiceOrCreditNoteInstalmentListState mInstalmentListState;

        internal InvoiceOrCreditNoteTransactionDetailStateImpl mImpl;

        internal VAccountingStateHelper mStateHelper;

        /// <summary>
        /// Child split state. ReleaseResources removes this object from its data-changed listeners
        /// before disposing it.
        /// </summary>
        internal NominalLedgerSplitState mSplitState;

        internal PACustomerPaymentTypeStringList mPACustomerPaymentTypeStringList;

        internal PASupplierPaymentTypeStringList mPASupplierPaymentTypeStringList;

        internal BankAddressStringList mBankAddressStringList;

        internal SalesPresetStringList mSalesPresetStringList;

        internal PurchasePresetStringList mPurchasePresetStringList;

        internal InvoiceTaxCodeWithAccountStringList mTaxCodeStringList;

        private bool mPageControl1Initialized;

        private bool mEsrBooking;

        private bool mVATCheckIsLicensed;

        private bool mTaxConversionRateIsEnabled;

        private bool mTaxAmountInBaseCurrencyIsEnabled;

        private TVOpenItemCallbackListFrame mOpenItemCallbackListFrame;

        private TVDownPaymentRequestDataCallbackListFrame mDownPaymentRequestDataCallbackListFrame;

        private OpenItemCallbackListState mOpenItemCallbackListState;

        private DownPaymentRequestDataCallbackListState mDownPaymentRequestDataCallbackListState;

        private TVSelectPersonalAccountForm mPersonalAccountSelectionDialog;

        private TVSearchTransactionDialog mSearchTransactionDialog;

        private TInputESRDialog mInputESRDialog;

        private TInputSwissQRCodeDialog mInputSwissQRCodeDialog;

        private TVSelectEInvoiceForm mSelectEInvoiceForm;

        private TVOverdraftCreditLimitForm mOverdraftCreditLimitForm;

        private TVPersonalAccountNotesForm mPersonalAccountNotesForm;

        private InvoiceOrCreditNoteTransaction mCorrectionDocumentTransaction;

        private VCurrency mBaseCurrency;

        private Balance mBalance;

        private bool mEnableSequenceNumber;

        private VState mPreviousState;

        private bool mViewDisabled;

        private TabPage mOpenItemSheet;

        private TabPage mDownPaymentRequestDataSheet;

        private List<DownPaymentData> mDownPaymentDatas;

        private TermOfPaymentStringListBase mTermsOfPaymentStringList;

        private InvoiceTransactionTypeStringList mInvoiceTransactionTypeStringList;

        private InvoiceTaxCodeWithAccountStringList mSplitTaxCodeStringList;

        private LanguageStringList mLanguageStringList;

        private DiscountTypeStringList mDiscountTypeStringList;

        private CountryShortStringList mCountryShortStringList;

        private PATypeStringList mPATypeStringList;

        private TTntStringList mStringList;

        private TTntStringList mTaxTypeStringList;

        private KsefNumberTypeStringList mKsefNumberTypeStringList;

        /// <summary>
        /// Declared readonly, so it can only be assigned in its declaration or in a constructor,
        /// and it keeps the same value for the object's lifetime.
        /// </summary>
        private readonly OptBool mIsInvoiceReceivable;

        private bool mInitialized;

        private bool mWithEcSale;

        private bool mIsRecurring;

        private bool mIsPurchaseRegisterInvoice;

        private int mLocalSequenceNumber;

        /// <summary>
        /// Readonly like mIsInvoiceReceivable, so this reference is fixed once construction ends.
        /// The separate per-date changed flags below can still vary independently.
        /// </summary>
        private readonly VDate mDocumentDate;

        private bool mDueDateChanged;

        private bool mValueDateChanged;

        private bool mDeliveryDateChanged;

        private bool mDateOfReceiptChanged;

        private bool mDocumentDateChanged;

        private bool mTaxDateChanged;

        private bool mNoNetBalance;

        private bool mIsCreditNote;

        private bool mSuggestNewSequenceNumber;

        private bool mInitializedOnce;

        /// <summary>
        /// Transactions kept in order by their string key. ReleaseResources disposes the list only
        /// if its runtime type implements IDisposable.
        /// </summary>
        private SortedList<string, InvoiceOrCreditNoteTransaction> mOneOffMap;

        private string mOidCorrectionDocumentTransaction;

        private PrintDocumentTypeEnum mPrintType;

        private bool mIsIxtalin;

        private bool mIsDorleBex;

        private bool mOnlyOneRateException;

        private bool mRateExceptionThrown;

        private ConversionRate mTaxConversionRate;

        private bool mCallFromExtern;

        private Point mMKLabelLocation;

        private Point mMKCheckBoxLocation;

        private Point mVATRRLabelLocation;

        private Point mVATRRCheckBoxLocation;

        private Point mMPPLabelLocation;

        private Point mMPPCheckBoxLocation;

        private Point mIndicatorsLabelLocation;

        private Point mTPLabelLocation;

        private Point mTPCheckBoxLocation;

        private Point mTTWNTLabelLocation;

        private Point mTTWNTCheckBoxLocation;

        /// <summary>
        /// Disposes everything this state holds. Detaching comes first, so the amount sub-panel,
        /// the panel and the document controller stop pointing at this object before the objects
        /// behind them are disposed. Most later calls use ?., so fields that were never created are
        /// skipped rather than throwing.
        /// </summary>
        private void ReleaseResources()
        {
            mFrame.VForeignAmountRateBaseAmountPanel1.SetState(null);
            mFrame.SetState(null);
            mDocumentController.SetState(null);
            // Passed by ref, so the helper can act on the field itself, including reassigning it,
            // rather than on a copy of the reference.
            NetHelpers.delVec(ref mDownPaymentDatas);
            mOverdraftCreditLimitForm?.Dispose();
            mPersonalAccountNotesForm?.Dispose();
            mOpenItemCallbackListState?.Dispose();
            mDownPaymentRequestDataCallbackListState?.Dispose();
            mSearchTransactionDialog?.Dispose();
            mInputESRDialog?.Dispose();
            mInputSwissQRCodeDialog?.Dispose();
            mSelectEInvoiceForm?.Dispose();
            (mOneOffMap as IDisposable)?.Dispose();
            (mStringList as IDisposable)?.Dispose();
            (mTaxTypeStringList as IDisposable)?.Dispose();
            mStateHelper?.Dispose();
            mDiscountTypeStringList?.Dispose();
            mPATypeStringList?.Dispose();
            mKsefNumberTypeStringList?.Dispose();
            mSplitTaxCodeStringList?.Dispose();
            mTaxCodeStringList?.Dispose();
            // Unregistering before the Dispose on the next line means the split state no longer
            // holds this object as a listener once it is torn down. This call has no ?., so it
            // needs mSplitState to be non-null.
            mSplitState.RemoveDataChangedListener(this);
            mSplitState?.Dispose();
            mInstalmentListState?.Dispose();
            (mBaseCurrency as IDisposable)?.Dispose();
            (mBalance as IDisposable)?.Dispose();
            mPersonalAccountShort?.Dispose();
            mPersonalAccount?.Dispose();
            mSalesPresetStringList?.Dispose();
            mPurchasePresetStringList?.Dispose();
            (mInvoiceTransactionTypeStringList as IDisposable)?.Dispose();
            mPACustomerPaymentTypeStringList?.Dispose();
            mPASupplierPaymentTypeStringList?.Dispose();
            mBankAddressStringList?.Dispose();
            mPersonalAccountSelectionDialog?.Dispose();
            mCorrectionDocumentTransaction?.Dispose();
            mImpl?.Dispose();
        }

        /// <summary>
        /// Reads the translator straight from the panel, so it throws a NullReferenceException if
        /// mFrame was never assigned.
        /// </summary>
        public override TVTranslator GetTranslator() => mFrame.VTranslator1;
    }
}
