/*
 * Backs the detail panel of an invoice or credit note transaction. It reacts to changes of payment
 * type, bank, tax code, financial year and currency by updating panel controls and passing the
 * work on to the shared detail state. The panel and document controller come from the state given
 * to the constructor. IsInvoiceReceivable picks the sales or the purchase set of combo boxes and
 * string lists. BankChanged remembers the last bank index it handled in mBankIndex, so a repeated
 * notification for the same index does not reload bank data; PersonalAccountChanged clears that
 * memory.
 */
using BaseWrapper;
using FrameworkWrapper;
using NomledgerWrapper;
using PersonalAccWrapper;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VarCom10;

namespace VInvoiceOrCreditNoteTransaction
{
    public class InvoiceOrCreditNoteTransactionDetailStateImpl : IDisposable
    {
        /// <summary>
        /// Gates the preset combo box in IsPresetComboBoxEnabled; it is set from outside this
        /// class.
        /// </summary>
        internal bool mCanEdit;

        private InvoiceOrCreditNoteTransactionDetailState mState;

        private TVInvoiceOrCreditNoteTransactionDetailPanel mFrame;

        private VDocumentController mDocumentController;

        /// <summary>
        /// Holds the last non-empty user number, so it can be restored when the purchase bank box
        /// returns to index 1 in an ESR jurisdiction; ResetESRBackupFields blanks it.
        /// </summary>
        private string mUserNumberEditBackup;

        private string mESRNumberEditBackup;

        /// <summary>
        /// Last bank combo index fully handled by BankChanged. It is unset after construction and
        /// after PersonalAccountChanged, so the next BankChanged call always loads bank data.
        /// </summary>
        private readonly OptVariable<int> mBankIndex;

        public InvoiceOrCreditNoteTransactionDetailStateImpl(InvoiceOrCreditNoteTransactionDetailState state)
        {
            mState = state;
            mFrame = state.mFrame;
            mDocumentController = state.GetDocumentController();
            mBankIndex = new OptVariable<int>();
        }

        private void ReleaseResources()
        {
        }

        /// <summary>
        /// For cash or PayPal (and, on the purchase side, difference) payments, the first bank
        /// entry is selected and BankChanged runs so bank data follows; with an empty bank list
        /// nothing is selected. UpdatePaymentType runs in every case.
        /// </summary>
        internal void PaymentTypeChanged()
        {
            if (mState.IsInvoiceReceivable())
            {
                if (mFrame.TypeOfPaymentComboBox.SelectedIndex == mState.mPACustomerPaymentTypeStringList.GetIndex(PaymentTypeEnum.PERCentCASH) || mFrame.TypeOfPaymentComboBox.SelectedIndex == mState.mPACustomerPaymentTypeStringList.GetIndex(PaymentTypeEnum.PERCentPAYPAL))
                {
                    if (mFrame.BankComboBox.Items.Count > 0)
                    {
                        mFrame.BankComboBox.SelectedIndex = 0;
                        BankChanged();
                    }
                }
            }
            else if (mFrame.TypeOfPayment1ComboBox.SelectedIndex == mState.mPASupplierPaymentTypeStringList.GetIndex(PaymentTypeEnum.PERCentCASH) || mFrame.TypeOfPayment1ComboBox.SelectedIndex == mState.mPASupplierPaymentTypeStringList.GetIndex(PaymentTypeEnum.PERCentDIFFERENCE) || mFrame.TypeOfPayment1ComboBox.SelectedIndex == mState.mPASupplierPaymentTypeStringList.GetIndex(PaymentTypeEnum.PERCentPAYPAL))
            {
                // For purchase entries the difference payment type is also included.
                if (mFrame.Bank1ComboBox.Items.Count > 0)
                {
                    mFrame.Bank1ComboBox.SelectedIndex = 0;
                    BankChanged();
                }
            }
            mState.UpdatePaymentType();
        }

        /// <summary>
        /// The payment type chosen in the payment type box of the ledger side.
        /// </summary>
        internal PaymentTypeEnum GetPaymentType()
        {
            if (mState.IsInvoiceReceivable())
            {
                return mState.mPACustomerPaymentTypeStringList.GetEnum(mFrame.TypeOfPaymentComboBox.SelectedIndex);
            }
            return mState.mPASupplierPaymentTypeStringList.GetEnum(mFrame.TypeOfPayment1ComboBox.SelectedIndex);
        }

        /// <summary>
        /// The helper and split state receive the year first, and only then is the base currency
        /// read from the helper and pushed to the amount panel and the account balance; number
        /// fields are reformatted last.
        /// </summary>
        internal void SetFinancialYear(FinancialYear financialYear)
        {
            mState.mStateHelper.SetFinancialYear(financialYear);
            mState.mSplitState.SetFinancialYear(financialYear);
            mState.CheckSequenceNumber();
            mFrame.VForeignAmountRateBaseAmountPanel1.SetBaseCurrency(mState.mStateHelper.GetBaseCurrency());
            mState.UpdatePersonalAccountBalance(mState.mStateHelper.GetBaseCurrency());
            mState.ReformatNumberFields();
        }

        /// <summary>
        /// With a tax code beyond index 0 the field shows the split tax sum, negated when the total
        /// is negative and the sum positive: total -100 with sum 8 shows -8. Index 0 blanks the
        /// field. The base currency VAT is updated either way.
        /// </summary>
        internal void UpdateVat()
        {
            using (VFixed vatAmount = new VFixed())
            {
                if (mFrame.TaxCodeComboBox.SelectedIndex > 0)
                {
                    VFixed taxSum = null;
                    // GetTaxSum fills taxSum by reference; the using block disposes it once its
                    // value is copied into vatAmount.
                    mState.mSplitState.GetTaxSum(ref taxSum);
                    using (taxSum)
                    {
                        vatAmount.op_Assign(taxSum);
                    }
                    using (VFixed total = new VFixed(mState.GetTransaction().GetTotal()))
                    {
                        if (total < 0)
                        {
                            using (VFixed currentAmount = new VFixed(vatAmount))
                            {
                                if (currentAmount > 0)
                                {
                                    using (VFixed positiveAmount = new VFixed(vatAmount))
                                    {
                                        vatAmount.op_Assign(-positiveAmount);
                                    }
                                }
                            }
                        }
                    }
                    mFrame.VatNumberField.SetFixed(vatAmount);
                }
                else
                {
                    mFrame.VatNumberField.Text = "";
                }
                mState.UpdateVatAmountInBaseCurrency();
            }
        }

        /// <summary>
        /// Shows or hides the user number and ESR number fields with their labels, and enables or
        /// disables the two edit fields to match.
        /// </summary>
        internal void EnableESRView(bool visible)
        {
            mFrame.UserNumberEdit.Visible = visible;
            mFrame.UserNumberLabel.Visible = visible;
            mFrame.ESRNumberEdit.Visible = visible;
            mFrame.ESRNumberLabel.Visible = visible;
            mFrame.UserNumberEdit.Enabled = visible;
            mFrame.ESRNumberEdit.Enabled = visible;
        }

        internal void PersonalAccountChanged()
        {
            mBankIndex.Clear();
        }

        internal bool IsSalesInvoice()
        {
            return mState.IsInvoiceReceivable();
        }

        /// <summary>
        /// An empty list means index 0 (no tax code) is selected and clears the split tax code;
        /// otherwise the single selected code is passed on.
        /// </summary>
        internal void FixTaxCodeChanged()
        {
            List<ObjectID> oidFixTaxCodes = GetOidFixTaxCodes();
            if (oidFixTaxCodes.Count == 0)
            {
                mState.mSplitState.ClearTaxCode();
            }
            else
            {
                mState.mSplitState.SetOidFixTaxCodes(oidFixTaxCodes);
            }
        }

        /// <summary>
        /// Needs more than one preset entry: a null list or a list with a single entry leaves the
        /// box disabled.
        /// </summary>
        internal bool IsPresetComboBoxEnabled()
        {
            if (mState.IsInvoiceReceivable())
            {
                return mCanEdit && mState.mSalesPresetStringList != null && mState.mSalesPresetStringList.Count > 1;
            }
            return mCanEdit && mState.mPurchasePresetStringList != null && mState.mPurchasePresetStringList.Count > 1;
        }

        internal void BankChanged()
        {
            OptVariable<int> assignResult = default(OptVariable<int>);
            if (mState.IsInvoiceReceivable())
            {
                // Sales side: the same index as last time returns at once, without touching the
                // bank view. Index above 0 loads that bank address; index 0 loads an empty one.
                // The ESR fields are always hidden for sales.
                int selectedIndex = mFrame.BankComboBox.SelectedIndex;
                if (mBankIndex.IsSet() && selectedIndex == mBankIndex.op_Implicit())
                {
                    return;
                }
                mBankIndex.op_Assign(ref assignResult, selectedIndex);
                if (selectedIndex > 0)
                {
                    mState.FillBankData(mState.mBankAddressStringList.GetObject(ref selectedIndex));
                }
                else
                {
                    mState.FillBankData(new BankAddress());
                }
                EnableESRView(visible: false);
            }
            else
            {
                int selectedIndex = mFrame.Bank1ComboBox.SelectedIndex;
                // The ESR view is shown only for an ESR jurisdiction with index 1 selected. This
                // and the PC code state are set before the early return, so they update even when
                // the index is unchanged.
                bool visible = mState.mStateHelper.GetJurisdiction().UsesESR && selectedIndex == 1;
                EnableESRView(visible);
                // The PC code is editable only for an existing one-off personal account.
                mFrame.PCCodeEdit.Enabled = !mState.mPersonalAccountShort.IsNew() && mState.mPersonalAccountShort.IsOneOffAccount();
                if (mBankIndex.IsSet() && selectedIndex == mBankIndex.op_Implicit())
                {
                    return;
                }
                mBankIndex.op_Assign(ref assignResult, selectedIndex);
                // In ESR jurisdictions index 0 is an empty bank, index 1 is the ESR entry with an
                // empty bank address and the saved numbers restored, and higher indices map to the
                // bank address list. Elsewhere index 0 is empty and every higher index maps to the
                // list.
                if (mState.mStateHelper.GetJurisdiction().UsesESR)
                {
                    // Only non-empty text overwrites a backup, so going from index 1 to another
                    // bank and back restores the last numbers typed.
                    if (!string.IsNullOrEmpty(mFrame.UserNumberEdit.Text))
                    {
                        mUserNumberEditBackup = mFrame.UserNumberEdit.Text;
                    }
                    if (!string.IsNullOrEmpty(mFrame.ESRNumberEdit.Text))
                    {
                        mESRNumberEditBackup = mFrame.ESRNumberEdit.Text;
                    }
                    mFrame.UserNumberEdit.Text = "";
                    mFrame.ESRNumberEdit.Text = "";
                    if (selectedIndex == 0)
                    {
                        mState.FillBankData(new BankAddress());
                    }
                    else if (selectedIndex == 1)
                    {
                        mState.FillBankData(new BankAddress());
                        mFrame.UserNumberEdit.Text = mUserNumberEditBackup;
                        mFrame.ESRNumberEdit.Text = mESRNumberEditBackup;
                    }
                    else if (selectedIndex > 1)
                    {
                        mState.FillBankData(mState.mBankAddressStringList.GetObject(ref selectedIndex));
                    }
                }
                else if (selectedIndex > 0)
                {
                    mState.FillBankData(mState.mBankAddressStringList.GetObject(ref selectedIndex));
                }
                else
                {
                    mState.FillBankData(new BankAddress());
                }
            }
            // Reached only when the selected index differed from the stored one.
            mState.EnableBankView(true);
        }

        internal void SetCurrency(VCurrency currency)
        {
            mFrame.VForeignAmountRateBaseAmountPanel1.SetEnteredCurrency(currency);
        }

        internal void ResetESRBackupFields()
        {
            mUserNumberEditBackup = "";
            mESRNumberEditBackup = "";
        }

        private bool IsServiceTypeAWVEnabled()
        {
            return true;
        }

        /// <summary>
        /// Returns zero entries for index 0 or no selection, or one entry for a chosen tax code.
        /// The ID is copied into a new ObjectID before the tax code is disposed.
        /// </summary>
        private List<ObjectID> GetOidFixTaxCodes()
        {
            TaxCode taxCode = null;
            List<ObjectID> oIDs = new List<ObjectID>();
            int selectedIndex = mFrame.TaxCodeComboBox.SelectedIndex;
            if (selectedIndex > 0)
            {
                mState.mTaxCodeStringList.GetTaxCode(ref taxCode, selectedIndex);
                using (taxCode)
                {
                    oIDs.Add(new ObjectID(taxCode.GetObjectID()));
                }
            }
            return oIDs;
        }

        /// <summary>
        /// ReleaseResources runs only for an explicit Dispose call, not when disposing is false.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                ReleaseResources();
            }
        }

        /// <summary>
        /// Suppresses finalization once resources are released through Dispose(true).
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
