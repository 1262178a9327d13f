/*
 * Saves an invoice or credit note and drives the detail screen around that save. On a
 * non-recurring save, Save may blank the sequence number, calls the base save and reloads mBo from
 * the data source. It then records one-off addresses, announces a newly assigned number with a
 * barcode print, rebuilds the open allocations and may start a new transaction. NextState moves
 * between states and resets the account and split data when going back. TranslationStarted refills
 * translated combo boxes. SetInvoiceReceivable switches the split state, labels and panels between
 * the receivable and payable layouts.
 */
using VarCom10;
using System.Windows.Forms;
using Nomledger;
using NomledgerWrapper;
using NomledgerComponents;
using NomledgerDialogs;
using BaseWrapper;
using PersonalAccWrapper;
using System.Collections.Generic;
using System.Linq;
using NomledgerHelpers;
using VNLAccountOpenItem;

namespace VInvoiceOrCreditNoteTransaction
{
    public partial class InvoiceOrCreditNoteTransactionDetailState : BaseTransactionDetailState<InvoiceOrCreditNoteTransaction, SumTotals, InvoiceOrCreditNoteTransactionWithBatchTotals>, DataChangedListenerInterface<int>, IForeignAmountRateBaseAmountInvoiceOrCreditNoteDetailState
    {
        #region Public Methods
        /// <summary>
        /// In recurring mode with a navigator, the whole save is handed to mNavigator and none of
        /// the steps below run.
        /// </summary>
        public override void Save()
        {
            VString
                seqNum = null;
            PersonalAccountAddress
                oneOffAddress = null;
            if (mIsRecurring && null != mNavigator)
            {
                mNavigator.Save();
            }
            else
            {
                // An unfinished transaction whose sequence number edit is disabled has its number
                // blanked in both the text box and the business object before saving. The value is
                // set on the wrapped nominal transaction base, which is then written back with
                // SetNominalTransactionBase.
                if (mBo.IsUnfinished() && !mFrame.SequenceNumberEdit.Enabled)
                {
                    mFrame.SequenceNumberEdit.Text = "";
                    using (NominalTransactionBase ntb = new NominalTransactionBase(mBo.GetNominalTransactionBase()))
                    {
                        using (seqNum = new VString(""))
                        {
                            ntb.SetSequenceNumber(seqNum);
                        }
                        mBo.SetNominalTransactionBase(ntb);
                    }
                }
                // Read before base.Save, so the check after saving can tell that a sequence number
                // first appeared during this save.
                bool
                    oldSequenceNumberIsEmpty = mBo.GetNominalTransactionBase().GetSequenceNumber().empty();
                // The auto-create setting is also read before saving. A new transaction is created
                // later only if this earlier value and mAutoCreate are both true.
                bool
                    oldCreate = IsAutoCreate();
                base.Save();
                // mBo is reloaded from the data source's selection after saving, so the checks
                // below read that object and not the one held before the save.
                mBo = mDataSource.GetSelected();
                using (PersonalAccountEntry pae = new PersonalAccountEntry(mBo.GetPersonalAccountEntry()))
                {
                    using (PersonalAccountShort personalAccountShort = new PersonalAccountShort(pae.GetPersonalAccountShort()))
                    {
                        if (personalAccountShort.IsOneOffAccount())
                        {
                            if (pae.HasPersonalAccountEntryOpenItem())
                            {
                                oneOffAddress = new PersonalAccountAddress(pae.GetPersonalAccountEntryOpenItem().GetOneOffAddress());
                                // For one-off accounts, mOneOffMap keeps one transaction per short
                                // address. The ContainsKey check keeps an already stored address
                                // from being passed to Add a second time.
                                if (!mOneOffMap.ContainsKey(oneOffAddress.ShortAddress))
                                {
                                    mOneOffMap.Add(oneOffAddress.ShortAddress, new InvoiceOrCreditNoteTransaction(mBo));
                                }
                            }
                        }
                        // A number is shown and a barcode printed only if all of these hold: it
                        // was empty before saving, the edit is disabled, the transaction is no
                        // longer unfinished, it is not a purchase register invoice, and a number
                        // now exists. Example: an unfinished draft blanked above and then
                        // completed gets its new number reported once.
                        if (oldSequenceNumberIsEmpty && !mFrame.SequenceNumberEdit.Enabled && !mBo.GetNominalTransactionBase().IsUnfinished()
                            && !mIsPurchaseRegisterInvoice && !mBo.GetNominalTransactionBase().GetSequenceNumber().empty())
                        {
                            TVMessageDialog.ShowMessage(mStringList.Strings[3] + " " + mBo.GetSequenceNumber().ToString());
                            Jump.PrintBarcode(mBo.GetSequenceNumber().op_Implicit());
                        }
                        // Existing allocations are released with delVec first, so OpenNLAllocation
                        // starts from an empty mNLAllocations when it is enabled.
                        NetHelpers.delVec(ref mNLAllocations);
                        if (IsOpenNLAllocationEnabled())
                        {
                            OpenNLAllocation();
                        }
                        if (mAutoCreate && oldCreate)
                        {
                            // With auto-create on, Create runs when there is no current object or
                            // it is not new. A transaction that is still new does not start
                            // another one.
                            if (mBo == null || !mBo.IsNew()
                                )
                            {
                                this.Create();
                            }
                        }
                    }
                }
            }
        }
        public override void NextState(int state_id)
        {
            // In recurring mode, the data is retrieved and the controller is switched only when
            // the target state exists. An unknown state id returns with nothing changed, and the
            // split handling below is skipped.
            if (mIsRecurring)
            {
                if (GetState(state_id) != null)
                {
                    RetrieveData();
                    mDocumentController.SetState(GetState(state_id));
                }
                else
                {
                    return;
                }
            }
            else
            {
                base.NextState(state_id);
            }
            // If this state is still current after the transition, nothing more is done. Otherwise
            // the split grid header and the discountable flag are switched off.
            if (!IsCurrentState())
            {
                mSplitState.ProcessGridHeader(false);
                mSplitState.SetDiscountable(false);
            }
            else
            {
                return;
            }
            // Going back resets the personal account short and the personal account by assigning
            // freshly constructed objects. It also clears the split lines and the first-gross
            // flag.
            if (state_id == StateNavigation.PREVIOUS_STATE)
            {
                using (PersonalAccountShort pas = new PersonalAccountShort())
                {
                    mPersonalAccountShort.Assign(pas);
                }
                using (PersonalAccount pa = new PersonalAccount())
                {
                    mPersonalAccount.Assign(pa);
                }
                mSplitState.ClearAll();
                mSplitState.SetFirstGross(false);
            }
        }
        public override void UpdateActions()
        {
            // Only passes the refresh on to the split, open item, down payment request and
            // instalment sub-states.
            mSplitState.UpdateActions();
            mOpenItemCallbackListState.UpdateActions();
            mDownPaymentRequestDataCallbackListState.UpdateActions();
            mInstalmentListState.UpdateActions();
        }
        public override void TranslationStarted()
        {
            int
                oldIx = 0;
            // Each combo box's index is saved before Clear and restored after AddRange, because
            // refilling the items drops the selection. Restoring by index keeps the same choice
            // only while the translated lists keep the same order.
            oldIx = mFrame.TransactionTypeComboBox.SelectedIndex;
            mFrame.TransactionTypeComboBox.Items.Clear();
            mFrame.TransactionTypeComboBox.Items.AddRange(this
                .mInvoiceTransactionTypeStringList.Strings.ToArray());
            mFrame.TransactionTypeComboBox.SelectedIndex = oldIx;
            oldIx = mFrame.TypeOfPayment1ComboBox.SelectedIndex;
            mFrame.TypeOfPayment1ComboBox.Items.Clear();
            mFrame.TypeOfPayment1ComboBox.Items.AddRange(this
                .mPASupplierPaymentTypeStringList.Strings.ToArray());
            mFrame.TypeOfPayment1ComboBox.SelectedIndex = oldIx;
            oldIx = mFrame.TypeOfPaymentComboBox.SelectedIndex;
            mFrame.TypeOfPaymentComboBox.Items.Clear();
            mFrame.TypeOfPaymentComboBox.Items.AddRange(this
                .mPACustomerPaymentTypeStringList.Strings.ToArray());
            mFrame.TypeOfPaymentComboBox.SelectedIndex = oldIx;
            oldIx = mFrame.DiscountTypeComboBox.SelectedIndex;
            mFrame.DiscountTypeComboBox.Items.Clear();
            mFrame.DiscountTypeComboBox.Items.AddRange(this
                .mDiscountTypeStringList.Strings.ToArray());
            mFrame.DiscountTypeComboBox.SelectedIndex = oldIx;
            oldIx = mFrame.TaxTypeComboBox.SelectedIndex;
            mFrame.TaxTypeComboBox.Items.Clear();
            mFrame.TaxTypeComboBox.Items.AddRange(this.mTaxTypeStringList.Strings.ToArray());
            mFrame.TaxTypeComboBox.SelectedIndex = oldIx;
            oldIx = mFrame.KsefNumberTypeComboBox.SelectedIndex;
            mFrame.KsefNumberTypeComboBox.Items.Clear();
            mFrame.KsefNumberTypeComboBox.Items.AddRange(this
                .mKsefNumberTypeStringList.Strings.ToArray());
            mFrame.KsefNumberTypeComboBox.SelectedIndex = oldIx;
        }
        public void SetInvoiceReceivable(bool receivable)
        {
            // Only acts when the flag is unset or changes. Repeated calls with the current value
            // leave the screen untouched, including the changed state.
            if (!mIsInvoiceReceivable.IsSet() || receivable != mIsInvoiceReceivable.op_Implicit())
            {
                mIsInvoiceReceivable.op_Assign(receivable);
                if (mIsInvoiceReceivable.op_Implicit())
                {
                    // Receivable uses the invoice post description area and transaction type.
                    // Payable uses the payment area and the WRO type, and mWithEcSale follows the
                    // same flag.
                    mSplitState.PostDescriptionArea = NomledgerWrapper.PostDescriptionAreaEnum.PostDescriptionAreaEnum_Invoice;
                    mSplitState.SetTransactionType(NominalLedgerSplitState.TransactionType.TRANSACTION_TYPE_INV);
                }
                else
                {
                    mSplitState.PostDescriptionArea = NomledgerWrapper.PostDescriptionAreaEnum.PostDescriptionAreaEnum_Payment;
                    mSplitState.SetTransactionType(NominalLedgerSplitState.TransactionType.TRANSACTION_TYPE_WRO);
                }
                this.mWithEcSale = mIsInvoiceReceivable.op_Implicit();
                int
                    lidx = mPATypeStringList.GetIndex(PersonalAccountTypeEnum.PersonalAccountType_Cus);
                if (!IsInvoiceReceivable())
                {
                    lidx = mPATypeStringList.GetIndex(PersonalAccountTypeEnum.PersonalAccountType_Sup);
                }
                mFrame.PersonalAccountLabel.Text = mPATypeStringList.Strings[lidx];
                // The visible panel is docked to the top and the other panel is hidden, so only
                // the receivable-specific or the payable-specific fields are shown.
                if (receivable)
                {
                    mFrame.ReceivableSpecificPanel.Dock = DockStyle.Top;
                    mFrame.PayableSpecificPanel.Visible = false;
                    mFrame.ReceivableSpecificPanel.Visible = true;
                }
                else
                {
                    mFrame.PayableSpecificPanel.Dock = DockStyle.Top;
                    mFrame.ReceivableSpecificPanel.Visible = false;
                    mFrame.PayableSpecificPanel.Visible = true;
                }
                // Jurisdiction-based adjustments need an existing company. JPKVAT, the preset
                // lists and the search dialog are updated in every case.
                if (mStateHelper.HasExistingCompany())
                {
                    AdjustGui(mStateHelper.GetJurisdiction());
                }
                AdjustJPKVAT();
                InitializePresetStringLists();
                GetSearchTransactionDialog().SetInvoiceReceivable(receivable);
                // A VException from the tax register panel is caught and ignored, so the mode
                // switch still completes and the changed flag is still cleared.
                try
                {
                    mFrame.VTaxRegisterAndDocumentTypePanel1.SetDocumentCategory(GetCategory());
                    if (mStateHelper.HasExistingCompany())
                    {
                        mFrame.VTaxRegisterAndDocumentTypePanel1.SetCompanyShort(mStateHelper.GetCompanyShort());
                    }
                }
                catch (VException)
                {
                }
                // The screen ends the mode switch marked as unchanged.
                SetChanged(false);
            }
        }
        public bool IsInvoiceReceivable()
        {
            return mIsInvoiceReceivable.op_Implicit();
        }
        public bool IsCreditNote()
        {
            // The result comes only from the transaction type selection. Indexes 1 and 3 return
            // true, and every other index, including -1 when nothing is selected, returns false.
            bool
                creditNote = false;
            switch (mFrame.TransactionTypeComboBox.SelectedIndex)
            {
                case 1:
                case 3:
                    {
                        creditNote = true;
                        break;
                    }
                default:
                    {
                        creditNote = false;
                        break;
                    }
            }
            return creditNote;
        }

        #endregion
    }
}
