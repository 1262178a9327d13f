/*
 * Copies what the user entered on the invoice or credit note detail frame into the business object
 * mBo, and checks and reacts to that input. RetrieveData runs only when mChanged is set. It fills
 * copies of the personal account entry and its open item from the controls and writes them back
 * into mBo. It then passes customer or supplier data, JPK VAT, nominal split, nominal transaction
 * base, correction document, down payment and e-invoice values to mBo. CheckValues validates the
 * account and one-off address, focusing the offending control before raising an error. DataChanged
 * reacts to split-state notifications by recalculating VAT and sums, and the remaining methods
 * report whether actions are available.
 */
namespace VInvoiceOrCreditNoteTransaction
{
    using BaseWrapper;
    using FrameworkWrapper;
    using Nomledger;
    using NomledgerComponents;
    using NomledgerHelpers;
    using NomledgerStringLists;
    using NomledgerWrapper;
    using PersonalAccWrapper;
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using VarCom10;
    using VNLAccountOpenItem;
    using VPersonalAccStringLists;

    public partial class InvoiceOrCreditNoteTransactionDetailState : BaseTransactionDetailState<InvoiceOrCreditNoteTransaction, SumTotals, InvoiceOrCreditNoteTransactionWithBatchTotals>, DataChangedListenerInterface<int>, IForeignAmountRateBaseAmountInvoiceOrCreditNoteDetailState
    {
        /// <summary>
        /// Each wrapper this method creates is released in a nested finally block. If a setter
        /// throws, the copies are still disposed, but mBo keeps every value that was already set
        /// before the failure.
        /// </summary>
        public override void RetrieveData()
        {
            if (this.mChanged)
            {
                // A recurring transaction whose account is still new returns here, before any copy
                // exists, so nothing needs disposing.
                if ((this.mIsRecurring && this.mPersonalAccountShort.IsNew()))
                {
                    return;
                }
                // The method works on a copy of mBo's entry. Changes reach mBo only when the
                // filled copy is passed back through SetPersonalAccountEntry further below.
                PersonalAccountEntry personalAccountEntry = new PersonalAccountEntry(this.mBo.GetPersonalAccountEntry());
                try
                {
                    // The method starts from an empty open item and overwrites it with the entry's
                    // existing one when there is one, so a fresh entry still gets an open item to
                    // fill.
                    PersonalAccountEntryOpenItem personalAccountEntryOpenItem = new PersonalAccountEntryOpenItem(new PersonalAccountEntryOpenItem());
                    try
                    {
                        if (personalAccountEntry.HasPersonalAccountEntryOpenItem())
                        {
                            personalAccountEntryOpenItem.Assign(personalAccountEntry.GetPersonalAccountEntryOpenItem());
                        }
                        // Only indices 0 and 2 mark the open item as an invoice. Every other
                        // index, including -1 when nothing is selected, sets false; for example,
                        // index 3 gives false.
                        switch (this.mFrame.TransactionTypeComboBox.SelectedIndex)
                        {
                            case 0:
                            case 2:
                                personalAccountEntryOpenItem.SetInvoice(true);
                                break;
                            default:
                                personalAccountEntryOpenItem.SetInvoice(false);
                                break;
                        }
                        personalAccountEntryOpenItem.SetAnalysisCodes(this.mFrame.AnalysisFilterPanel1.GetAnalysisCodesStringList());
                        // The payment flag is always the opposite of IsInvoiceReceivable.
                        this.mBo.SetPayment(!this.IsInvoiceReceivable());
                        this.mBo.SetTransactionDate(this.mFrame.VTransactionDateFinancialYearPanel1.GetDate());
                        FinancialYear financialYear = default(FinancialYear);
                        // The panel hands the financial year back through the ref argument. It is
                        // disposed once mBo has received it, and the null check covers the case
                        // where the argument was left unset.
                        this.mFrame.VTransactionDateFinancialYearPanel1.GetFinancialYear(ref financialYear);
                        try
                        {
                            this.mBo.SetFinancialYear(financialYear);
                        }
                        finally
                        {
                            if (financialYear != null)
                                financialYear.Dispose();
                        }
                        this.mBo.SetDocumentDate(this.mFrame.DocumentDateDateField.GetVDate());
                        // The document date field supplies both the document date and the value
                        // date. The open item's invoice value date comes from its own field
                        // further below.
                        this.mBo.SetValueDate(this.mFrame.DocumentDateDateField.GetVDate());
                        this.mBo.SetTaxDate(this.mFrame.TaxDateField.GetVDate());
                        this.mBo.SetDeliveryDate(this.mFrame.DeliveryDateField.GetVDate());
                        this.mBo.SetDateOfReceipt(this.mFrame.DateOfReceiptDateField.GetVDate());
                        // Each text box is wrapped in a VString that is disposed right after its
                        // setter. The same pattern repeats for the following text fields.
                        VString referenceNumber = new VString(this.mFrame.ReferenceEdit.Text);
                        try
                        {
                            this.mBo.SetReferenceNumber(referenceNumber);
                        }
                        finally
                        {
                            referenceNumber.Dispose();
                        }
                        VString sequenceNumber = new VString(this.mFrame.SequenceNumberEdit.Text);
                        try
                        {
                            this.mBo.SetSequenceNumber(sequenceNumber);
                        }
                        finally
                        {
                            sequenceNumber.Dispose();
                        }
                        VString processId = new VString(this.mFrame.ProcessIdEdit.Text);
                        try
                        {
                            this.mBo.SetProcessId(processId);
                        }
                        finally
                        {
                            processId.Dispose();
                        }
                        VString note = new VString(this.mFrame.NoteMemo.Text);
                        try
                        {
                            // The note memo text goes to mBo here and again, as a separate
                            // VString, to the open item note below.
                            this.mBo.SetNote(note);
                        }
                        finally
                        {
                            note.Dispose();
                        }
                        VString ksefNumber = new VString(this.mFrame.KsefNumberEdit.Text);
                        try
                        {
                            this.mBo.SetKsefNumber(ksefNumber);
                        }
                        finally
                        {
                            ksefNumber.Dispose();
                        }
                        // The KSeF number type is the enum at the selected combo index in
                        // mKsefNumberTypeStringList.
                        this.mBo.SetKsefNumberType(this.mKsefNumberTypeStringList.GetEnum(this.mFrame.KsefNumberTypeComboBox.SelectedIndex));
                        VString openItemNote = new VString(this.mFrame.NoteMemo.Text);
                        try
                        {
                            personalAccountEntryOpenItem.SetOpenItemNote(openItemNote);
                        }
                        finally
                        {
                            openItemNote.Dispose();
                        }
                        personalAccountEntryOpenItem.SetDiscountType(this.mDiscountTypeStringList.GetEnum(this.mFrame.DiscountTypeComboBox.SelectedIndex));
                        this.mBo.SetNoNetBalance(this.mFrame.NoNetBalanceVCheckBox.Checked);
                        ForeignCurrencyRate foreignCurrencyRate = this.GetForeignCurrencyRate();
                        // A null rate clears the foreign currency rate on mBo. The same null
                        // result later resets the tax conversion rate's inverse flag.
                        if (foreignCurrencyRate == null)
                        {
                            this.mBo.ClearForeignCurrencyRate();
                        }
                        else
                        {
                            this.mBo.SetForeignCurrencyRate(foreignCurrencyRate);
                        }

                        int taxCodeIndex = this.mFrame.TaxCodeComboBox.SelectedIndex;
                        // Index 0 means no fixed tax code. For any higher index, the tax code is
                        // looked up and passed as a one-element list of its object id; otherwise
                        // null is passed. For example, index 3 yields a list holding that tax
                        // code's id.
                        if (taxCodeIndex > 0)
                        {
                            TaxCode taxCode = null;
                            this.mTaxCodeStringList.GetTaxCode(ref taxCode, taxCodeIndex);
                            try
                            {
                                List<ObjectID> listFixTaxCodes = new List<ObjectID>();
                                listFixTaxCodes.Add(new ObjectID(taxCode.GetObjectID()));
                                this.mBo.SetOidFixTaxCodes(listFixTaxCodes);
                                // The temporary list is released once mBo has been given it.
                                NetHelpers.delVec(ref listFixTaxCodes);
                            }
                            finally
                            {
                                if (taxCode != null)
                                    taxCode.Dispose();
                            }
                        }
                        else
                        {
                            this.mBo.SetOidFixTaxCodes(null);
                        }

                        VFixed total = default(VFixed);
                        // The amount panel returns the total through the ref argument, and it is
                        // disposed after SetTotal.
                        this.mFrame.VForeignAmountRateBaseAmountPanel1.GetAmount(ref total);
                        try
                        {
                            this.mBo.SetTotal(total);
                        }
                        finally
                        {
                            if (total != null)
                                total.Dispose();
                        }
                        // mTaxConversionRate is created once, with rate 1 and a true second
                        // argument, and kept across calls. Later calls only overwrite its fields.
                        if (this.mTaxConversionRate == null)
                        {
                            VFixed rateOfOne = new VFixed(1);
                            try
                            {
                                this.mTaxConversionRate = new ConversionRate(rateOfOne, true);
                            }
                            finally
                            {
                                if (rateOfOne != null)
                                    rateOfOne.Dispose();
                            }
                        }
                        // The order matters here. Without a foreign rate the inverse flag is first
                        // reset to false, then the rate is taken from the tax rate field, and only
                        // when editing is enabled does the checkbox decide the inverse flag. With
                        // a foreign rate and editing disabled, the previous inverse flag stays.
                        if (foreignCurrencyRate == null)
                        {
                            this.mTaxConversionRate.SetIsInverseRate(false);
                        }
                        this.mTaxConversionRate.SetRate(this.mFrame.TaxRateNumberField.GetFixed());
                        if (this.mTaxConversionRateIsEnabled)
                        {
                            this.mTaxConversionRate.SetIsInverseRate(this.mFrame.TaxRateIsInverseCheckBox.Checked);
                        }
                        // mBo receives the same stored conversion rate object on every call.
                        this.mBo.SetTaxConversionRate(this.mTaxConversionRate);

                        personalAccountEntry.SetPersonalAccountShort(this.mPersonalAccountShort);
                        personalAccountEntryOpenItem.SetInvoiceValueDate(this.mFrame.ValueDateDateField.GetVDate());
                        personalAccountEntryOpenItem.SetDueDate(this.mFrame.DueDateDateField.GetVDate());
                        // With an instalment-by-amount term, only the instalment term id is set
                        // and the plain term id is left as it was. Any other selected term sets
                        // the plain id and clears the instalment id. With no term selected, both
                        // are cleared and the first open item's discounts are removed.
                        if (this.IsTermOfPaymentSelected())
                        {
                            if (this.GetSelectedTermOfPayment().IsInstalmentByAmountPaymentCondition())
                            {
                                personalAccountEntryOpenItem.SetOidInstalmentTermOfPayment(this.GetSelectedTermOfPayment().GetObjectID());
                            }
                            else
                            {
                                personalAccountEntryOpenItem.SetOidTermOfPayment(this.GetSelectedTermOfPayment().GetObjectID());
                                personalAccountEntryOpenItem.ClearOidInstalmentTermOfPayment();
                            }
                        }
                        else
                        {
                            personalAccountEntryOpenItem.ClearOidTermOfPayment();
                            personalAccountEntryOpenItem.ClearOidInstalmentTermOfPayment();
                            // Czyszczenie Discounts w 'zwykłych' transakcjach
                            OpenItemData openItemData = new OpenItemData(personalAccountEntryOpenItem.GetFirstOpenItem());
                            openItemData.Discounts = null;
                            personalAccountEntryOpenItem.SetFirstOpenItem(openItemData);
                        }
                        personalAccountEntryOpenItem.SetPaymentType(this.mImpl.GetPaymentType());

                        // Only one-off accounts carry an address taken from the address panel; for
                        // all other accounts it is cleared.
                        if (this.mPersonalAccountShort.IsOneOffAccount())
                        {
                            personalAccountEntryOpenItem.SetOneOffAddress(this.mFrame.VCustSuppAddressPanel1.GetPersonalAccountAddress());
                        }
                        else
                        {
                            personalAccountEntryOpenItem.ClearOneOffAddress();
                        }

                        // A copy of the service type id is passed and disposed straight after.
                        ObjectID oidServiceTypeAWV = new ObjectID(this.mFrame.ServiceTypeAWVField1.GetOidServiceTypeAWV());
                        try
                        {
                            personalAccountEntryOpenItem.SetOidServiceTypeAWV(oidServiceTypeAWV);
                        }
                        finally
                        {
                            if (oidServiceTypeAWV != null)
                                oidServiceTypeAWV.Dispose();
                        }

                        //---- zapis transaction detail bo & open item bo
                        personalAccountEntry.SetPersonalAccountEntryOpenItem(personalAccountEntryOpenItem);
                        // From here on mBo holds the filled entry and open item, and the local
                        // copies are disposed in the outer finally blocks.
                        this.mBo.SetPersonalAccountEntry(personalAccountEntry);

                        // Customer or supplier data is skipped only in one case: the open item is
                        // new, mBo already exists, and the transaction is not recurring. For
                        // example, a new mBo always runs it, and so does a recurring transaction.
                        if (!(personalAccountEntryOpenItem.IsNew() && !this.mBo.IsNew() && !this.mIsRecurring))
                        {
                            // IsInvoiceReceivable picks the customer path; everything else takes
                            // the supplier path.
                            if (this.IsInvoiceReceivable())
                            {
                                this.RetrieveCustomerSpecificData();
                            }
                            else
                            {
                                this.RetrieveSupplierSpecificData();
                            }
                        }

                        // JPK VAT
                        RetrieveJPKVAT();

                        //-- nominal
                        this.mSplitState.RetrieveData();
                        // The loop walks backwards so that RemoveAt does not shift entries not yet
                        // visited. It checks every entry, not only the last one, and disposes each
                        // down payment entry before removing it. For example, three entries with
                        // the middle one a down payment leave two.
                        List<NominalLedgerEntry> Ventries = this.mSplitState.GetEntries();
                        // Czy ostatni wpis w Vee jest wpisem zaliczek na poczet dostawy??
                        for (int i = Ventries.Count; i > 0; i--)
                        {
                            // Only entries reporting IsDownPayment are dropped before the list is
                            // passed to mBo.
                            if (Ventries[i - 1].IsDownPayment())
                            {
                                // usuwanie ostatniego wpisu
                                Ventries[i - 1].Dispose();
                                Ventries.RemoveAt(i - 1);
                            }
                        }

                        this.mBo.SetNominalLedgerEntries(Ventries);
                        // Tax entries from the split state are filtered for down payments the same
                        // way before they are stored.
                        Ventries = this.mSplitState.GetTaxEntries();
                        for (int i = Ventries.Count; i > 0; i--)
                        {
                            if (Ventries[i - 1].IsDownPayment())
                            {
                                // usuwanie ostatniego wpisu
                                Ventries[i - 1].Dispose();
                                Ventries.RemoveAt(i - 1);
                            }
                        }

                        this.mBo.SetNominalLedgerTaxEntries(Ventries);
                        // The method works on a copy of the nominal transaction base, and mBo
                        // receives it only after document type and costing flag are set.
                        NominalTransactionBase nominalTransactionBase = new NominalTransactionBase(this.mBo.GetNominalTransactionBase());
                        try
                        {
                            // Input tax is true for every tax type index except 1, including -1
                            // when nothing is selected.
                            nominalTransactionBase.SetInputTax(this.mFrame.TaxTypeComboBox.SelectedIndex != 1);
                            nominalTransactionBase.SetOidTaxRegister(this.mFrame.VTaxRegisterAndDocumentTypePanel1.GetOidTaxRegister());

                            DocumentType documentType = default(DocumentType);
                            // The document type comes back through the ref argument. A document
                            // type that IsNew clears the type on the base instead of setting it.
                            this.mFrame.VTaxRegisterAndDocumentTypePanel1.GetDocumentType(ref documentType);
                            try
                            {
                                if (!documentType.IsNew())
                                {
                                    nominalTransactionBase.SetDocumentType(documentType);
                                }
                                else
                                {
                                    nominalTransactionBase.ClearDocumentType();
                                }
                                nominalTransactionBase.SetCostingAlreadyPosted(this.mFrame.CostingAlreadyPostedCheckBox.Checked);

                                // This must come after the document type and costing flag, because
                                // it writes the copy into mBo.
                                this.mBo.SetNominalTransactionBase(nominalTransactionBase);

                                // A correction document is stored only when the jurisdiction uses
                                // correction documents and a correction transaction id is present;
                                // otherwise it is cleared. Existing correction data is copied
                                // first, so only the invoice or credit note id changes.
                                if (this.mStateHelper.GetJurisdiction().UsesCorrectionDocument && !string.IsNullOrEmpty(this.mOidCorrectionDocumentTransaction))
                                {
                                    PuraIvaTo VcorDoc = new PuraIvaTo();
                                    try
                                    {
                                        if (this.mBo.HasCorrectionDocument())
                                        {
                                            VcorDoc.Assign(this.mBo.GetCorrectionDocument());
                                        }
                                        VcorDoc.SetOidInvoiceOrCreditNote(this.mOidCorrectionDocumentTransaction);
                                        this.mBo.SetCorrectionDocument(VcorDoc);
                                    }
                                    finally
                                    {
                                        if (VcorDoc != null)
                                            VcorDoc.Dispose();
                                    }
                                }
                                else
                                {
                                    this.mBo.ClearCorrectionDocument();
                                }

                                // The correction document flag follows the checkbox only in
                                // jurisdictions that use correction documents; elsewhere it is
                                // forced to false.
                                if (this.mStateHelper.GetJurisdiction().UsesCorrectionDocument)
                                {
                                    this.mBo.SetIsCorrectionDocument(this.mFrame.HasCorrectionDocumentVCheckBox.Checked);
                                }
                                else
                                {
                                    this.mBo.SetIsCorrectionDocument(false);
                                }

                                // Indices 2 and 3 attach mDownPaymentDatas as the final down
                                // payment invoice, and every other index clears it. Index 2 is
                                // also an invoice in the switch above, while index 3 is not.
                                switch (this.mFrame.TransactionTypeComboBox.SelectedIndex)
                                {
                                    case 2:
                                    case 3:
                                        this.mBo.SetFinalDownPaymentInvoice(this.mDownPaymentDatas);
                                        break;
                                    default:
                                        this.mBo.ClearFinalDownPaymentInvoice();
                                        break;
                                }
                                // The selected down payment requests are passed to mBo, and the
                                // temporary list is then released.
                                List<DownPaymentRequestData> DownPaymentRequestDatas = this.mDownPaymentRequestDataCallbackListState.GetSelectedBos();
                                this.mBo.SetDownPaymentRequestDatas(DownPaymentRequestDatas);
                                NetHelpers.delVec(ref DownPaymentRequestDatas);

                                // Jurisdiction-specific values are written after all common fields
                                // are in mBo.
                                RetrieveJurisdictionDependentData(this.mBo);
                                // This repeats the instalment-by-amount test used for the open
                                // item, so instalments are pushed only when the instalment term id
                                // was set.
                                if (this.IsTermOfPaymentSelected() && this.GetSelectedTermOfPayment().IsInstalmentByAmountPaymentCondition())
                                {
                                    this.mInstalmentListState.SetInstalments();
                                }

                                this.mBo.SetIsEinvoice(this.mFrame.IsEInvoiceCheckBox.Checked);
                                // The e-invoice file name follows the same VString create, set and
                                // dispose pattern.
                                VString eInvoiceFileName = new VString(this.mFrame.EInvoiceFileNameEdit.Text);
                                try
                                {
                                    this.mBo.SetEInvoiceFileName(eInvoiceFileName);
                                }
                                finally
                                {
                                    eInvoiceFileName.Dispose();
                                }
                            }
                            finally
                            {
                                if (documentType != null)
                                    documentType.Dispose();
                            }
                        }
                        finally
                        {
                            // The nominal transaction base copy is released whether or not the
                            // steps inside it succeeded.
                            nominalTransactionBase.Dispose();
                        }
                    }
                    finally
                    {
                        if (personalAccountEntryOpenItem != null)
                            personalAccountEntryOpenItem.Dispose();
                    }
                }
                finally
                {
                    if (personalAccountEntry != null)
                        personalAccountEntry.Dispose();
                }
            }
        }

        /// <summary>
        /// Each check first switches to the relevant tab and focuses the control, then calls
        /// VExceptionMgr.ThrowException with the InvoiceOrCreditNote key and its own code.
        /// </summary>
        public override void CheckValues()
        {
            PostalAddress VpostalAddress = null;

            // A new, not yet chosen, personal account is reported on the detail tab.
            if (this.mPersonalAccountShort.IsNew())
            {
                this.mFrame.PageControl1.ActivePage = this.mFrame.DetailTabSheet;
                this.mFrame.PersonalAccountEditPanel.Focus();
                VExceptionMgr.ThrowException("InvoiceOrCreditNote", 10011);
            }
            // One-off accounts need a short address, a name and a town. Each is rejected when null
            // or empty.
            if (this.mPersonalAccountShort.IsOneOffAccount())
            {
                // The postal address is copied from the address panel's current values, not read
                // from mBo.
                PersonalAccountAddress VAddress = new PersonalAccountAddress(this.mFrame.VCustSuppAddressPanel1.GetPersonalAccountAddress());
                VpostalAddress = new PostalAddress(VAddress.PostalAddress);
                if (string.IsNullOrEmpty(VAddress.ShortAddress))
                {
                    this.mFrame.PageControl1.ActivePage = this.mFrame.AddressTabSheet;
                    this.mFrame.VCustSuppAddressPanel1.ShortAddressEditPanel.Focus();
                    VExceptionMgr.ThrowException("InvoiceOrCreditNote", 10012);
                }

                if (string.IsNullOrEmpty(VpostalAddress.Name))
                {
                    this.mFrame.PageControl1.ActivePage = this.mFrame.AddressTabSheet;
                    this.mFrame.VCustSuppAddressPanel1.VAddressPanel1.DataNameMemo.Focus();
                    VExceptionMgr.ThrowException("InvoiceOrCreditNote", 10013);
                }

                if (string.IsNullOrEmpty(VpostalAddress.Town))
                {
                    this.mFrame.PageControl1.ActivePage = this.mFrame.AddressTabSheet;
                    this.mFrame.VCustSuppAddressPanel1.VAddressPanel1.DataTownEdit.Focus();
                    VExceptionMgr.ThrowException("InvoiceOrCreditNote", 10014);
                }
            }
            // The split state's own checks run only when a split state exists.
            if (this.mSplitState != null)
            {
                this.mSplitState.CheckValues();
            }
        }

        public override string GetId()
        {
            // For purchase register invoices, "PurchaseRegister" is placed in front of STATE_ID;
            // all other invoices use STATE_ID unchanged.
            return this.mIsPurchaseRegisterInvoice ? "PurchaseRegister" + STATE_ID : STATE_ID;
        }

        /// <summary>
        /// Notifications are ignored while the document controller is in an update or this is not
        /// the current state. Otherwise save is enabled, and a Guard on the controller is held
        /// during the recalculation and disposed even on failure. Change codes other than the three
        /// handled ones only enable save.
        /// </summary>
        public virtual void DataChanged(int change)
        {
            if ((!this.mDocumentController.IsInUpdate() && this.IsCurrentState()))
            {
                this.EnableSave();
                Guard guard = new Guard(this.mDocumentController);
                try
                {
                    // UPDATE_ALL recalculates VAT first and then the sums, which build on it.
                    if (change == NominalLedgerSplitState.UPDATE_ALL)
                    {
                        this.mImpl.UpdateVat();
                        this.UpdateSums();
                    }
                    else
                    if (change == NominalLedgerSplitState.UPDATE_TAXAMOUNT_IN_BASECURRENCY)
                    {
                        // The split's tax entry rate is copied into the tax rate field, and
                        // RetrieveData later reads it from there into mTaxConversionRate.
                        this.mFrame.TaxRateNumberField.SetFixed(this.mSplitState.GetConversionRateForTaxEntry().GetRate());
                        this.UpdateVatAmountInBaseCurrency();
                        this.UpdateSums();
                    }
                    else
                    if ((change == NominalLedgerSplitState.DESCRIPTION_CHANGED && this.mBo.IsNew()))
                    {
                        // The description is copied into the note only for a new mBo, so notes on
                        // existing transactions are never overwritten.
                        this.mFrame.NoteMemo.Text = this.mSplitState.GetSecondDescription();
                    }
                }
                finally
                {
                    guard.Dispose();
                }
            }
        }

        public override bool IsCompanySelectable()
        {
            // Company selection needs a navigator and is never offered for recurring transactions.
            return !this.mIsRecurring && this.mNavigator != null;
        }

        public override bool IsCreateable()
        {
            // Creation requires a navigator, a non-recurring transaction, a navigator that reports
            // IsCreateable, and a view that is not disabled; otherwise it returns false.
            if ((this.mNavigator != null && !this.mIsRecurring))
            {
                return this.mNavigator.IsCreateable() && !this.mViewDisabled;
            }
            else
            {
                return false;
            }
        }

        public bool IsSearchActionEnabled()
        {
            // Search is enabled exactly when a search state is registered.
            return this.GetState(StateNavigation.SEARCH_STATE) != null;
        }

        public bool IsSaveUnfinishedEnabled()
        {
            // Saving unfinished work follows the same mChanged flag that gates RetrieveData.
            return this.mChanged;
        }
    }
}
