using BaseWrapper;
using FrameworkStringLists;
using FrameworkWrapper;
using Nomledger;
using NomledgerHelpers;
using PersonalAccWrapper;
using System.Collections.Generic;
using VarCom10;
using VPersonalAccStringLists;

namespace VInvoiceOrCreditNoteTransaction
{
    public partial class InvoiceOrCreditNoteTransactionDetailState
    {
        /// <summary>
        /// The detail state of the entry page (navigating the transaction list) or of the search
        /// detail page (navigating the search list).
        /// </summary>
        public InvoiceOrCreditNoteTransactionDetailState(TVInvoiceOrCreditNoteTransactionDetailPanel frame, InvoiceOrCreditNoteTransactionController controller, VState navigator, bool autoCreate)
            : base(controller)
        {
            mFrame = frame;
            mImpl = new InvoiceOrCreditNoteTransactionDetailStateImpl(this);
            mStateHelper = new VAccountingStateHelper();
            mSplitState = new NominalLedgerSplitState();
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
            mTaxTypeStringList = new TTntStringList();
            mStringList = new TTntStringList();
            mAutoCreate = autoCreate;
            SetNavigator(navigator);
        }
    }
}
