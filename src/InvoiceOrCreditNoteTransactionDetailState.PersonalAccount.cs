/*
 * Handles choosing a customer or supplier account on an invoice or credit note detail screen and
 * the inputs that depend on it. SetPersonalAccount copies the account into the held state and
 * rebuilds both bank combos from it. It then writes the account's defaults into the frame and the
 * split state: control account, second account, cost center, tax code, payment type, term of
 * payment, bank, currency and tax register. Last, it fills the address panels.
 * ClearPersonalAccount resets that state, and a company change first goes through AskAndSave. The
 * discount handlers push the discount mode to the split state and recompute VAT and sums.
 * InputESRActionExecute turns a scanned payment slip into supplier, payment type, bank, amount and
 * currency settings.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using VarCom10;
using BaseWrapper;
using NomledgerWrapper;
using PersonalAccWrapper;
using FrameworkWrapper;
using NomledgerComponents;
using Nomledger;
using NomledgerHelpers;
using System.Linq.Expressions;
using NLAO = VNLAccountOpenItem;
using PA = VPersonalAccStringLists;

namespace VInvoiceOrCreditNoteTransaction
{
    public partial class InvoiceOrCreditNoteTransactionDetailState : NLAO.BaseTransactionDetailState<InvoiceOrCreditNoteTransaction, SumTotals, InvoiceOrCreditNoteTransactionWithBatchTotals>, DataChangedListenerInterface<int>, IForeignAmountRateBaseAmountInvoiceOrCreditNoteDetailState
    {
        /// <summary>
        /// Defaults are applied only when the account differs from the held one or an ESR booking
        /// is selected, and only for a saved account. The display part after the outer try always
        /// runs, even after a VException was shown. Passing a new, empty account therefore only
        /// blanks the address panels and sets the view state.
        /// </summary>
        public void SetPersonalAccount(PersonalAccount account)
        {
            try
            {
                // IsESRSelected forces the defaults to be applied again even when the same account
                // is chosen a second time.
                if (!account.IsEqual(mPersonalAccount) || IsESRSelected())
                {
                    if (!account.IsNew())
                    {
                        // Captured before Assign overwrites mPersonalAccount. It decides below
                        // whether the open item's bank address must be cleared when switching to a
                        // one-off account.
                        bool previousAccountIsNew = mPersonalAccount.IsNew();

                        EnableSave();
                        mImpl.PersonalAccountChanged();

                        // Both the short and the full copy are updated. The short copy later
                        // drives EnableView and the split's second description.
                        mPersonalAccountShort.Assign(account.GetPersonalAccountShort());
                        mPersonalAccount.Assign(account);

                        // The previous bank list is disposed before a new one is built from the
                        // account. The combo's VItems is then pointed at the new list, so the old
                        // instance is no longer referenced by the frame.
                        PA.BankAddressStringList banks = mBankAddressStringList;
                        if (banks != null)
                        {
                            banks.Dispose();
                            banks = null;
                        }
                        mBankAddressStringList = new PA.BankAddressStringList(account, true);
                        mFrame.BankComboBox.VItems = mBankAddressStringList;
                        mFrame.BankComboBox.SelectedIndex = 0;
                        // ProcessBankAddressStringList runs before Bank1ComboBox is filled. The
                        // strings copied into that combo are therefore taken after the processing.
                        ProcessBankAddressStringList();

                        // Bank1ComboBox holds plain string copies, not the bound list, so it is
                        // cleared and refilled. Index 0 is a starting point until the default bank
                        // is resolved further down.
                        mFrame.Bank1ComboBox.Items.Clear();
                        mFrame.Bank1ComboBox.Items.AddRange(mBankAddressStringList.Strings.ToArray());
                        mFrame.Bank1ComboBox.SelectedIndex = 0;

                        FinancialYear year = null;
                        // The financial year is fetched by ref from the date panel. It is disposed
                        // in the finally whether or not CheckAndSetControlAccount throws.
                        mFrame.VTransactionDateFinancialYearPanel1.GetFinancialYear(ref year);
                        try
                        {
                            CheckAndSetControlAccount(mPersonalAccount, mFrame.VTransactionDateFinancialYearPanel1.GetDate(), year);
                        }
                        finally
                        {
                            year.Dispose();
                        }

                        // Both the second account and the cost center are either set from the
                        // account or cleared, so nothing from the previous account stays on the
                        // split.
                        if (account.HasDefaultAccount())
                        {
                            mSplitState.SetSecondAccount(account.GetDefaultAccount().GetNominalLedgerItemMedium(mStateHelper.GetCompanyShort()));
                        }
                        else
                        {
                            mSplitState.ClearSecondAccount();
                        }
                        if (account.HasCostProfitCenter())
                        {
                            mSplitState.SetDefaultCostcenter(account.GetCostProfitCenter());
                        }
                        else
                        {
                            mSplitState.ClearDefaultCostcenter();
                        }

                        // One-off accounts get EC tax disabled. When switching from a saved
                        // account to a one-off account, the open item is read from the business
                        // object's entry, its bank address is cleared, and the open item and then
                        // the entry are written back. Other accounts enable EC tax from their
                        // address's EC tax number and country.
                        if (account.IsOneOffAccount())
                        {
                            EnableEcTax(false);
                            if (!previousAccountIsNew)
                            {
                                PersonalAccountEntry pae = mBo.GetPersonalAccountEntry();
                                PersonalAccountEntryOpenItem paeoi = pae.GetPersonalAccountEntryOpenItem();
                                paeoi.ClearBankAddress();
                                pae.SetPersonalAccountEntryOpenItem(paeoi);
                                mBo.SetPersonalAccountEntry(pae);
                            }

                        }
                        else
                        {
                            EnableEcTax(account.GetPersonalAccountAddress().EcTaxNumber, account.GetPersonalAccountAddress().PostalAddress.Country);
                        }
                        try
                        {
                            // The account's default tax code is applied only to new documents. If
                            // the lookup raises a StringListException, the split's tax code is
                            // cleared and a warning is shown. The combo then falls back to index 0
                            // and the description is refreshed.
                            if (mBo.IsNew() && account.HasDefaultTaxCode())
                            {
                                mFrame.TaxCodeComboBox.SelectedIndex = mTaxCodeStringList.GetIndexOf(account.GetDefaultTaxCode());
                                // A negative index means the default tax code is not in the
                                // combo's list. No fixed tax code is then set on the split, but
                                // the description is still updated.
                                if (mFrame.TaxCodeComboBox.SelectedIndex >= 0)
                                {
                                    TaxCode code = null;
                                    mSplitTaxCodeStringList.GetTaxCodeByOid(ref code, account.GetDefaultTaxCode().GetObjectID());
                                    try
                                    {
                                        // The split state receives a one-element list holding the
                                        // fixed tax code's id. The temporary list is released with
                                        // delVec afterwards, and the TaxCode fetched by ref is
                                        // disposed in the finally.
                                        List<ObjectID> taxCodes = new List<ObjectID>();
                                        taxCodes.Add(new ObjectID(code.GetObjectID()));
                                        mSplitState.SetOidFixTaxCodes(taxCodes);
                                        NetHelpers.delVec(ref taxCodes);
                                    }
                                    finally
                                    {
                                        code.Dispose();
                                    }

                                }
                                UpdateTaxCodeDescription();
                            }
                        }
                        catch (StringListException)
                        {
                            mSplitState.ClearTaxCode();
                            TVMessageDialog.MessageDlg(mStringList.Strings[0], MessageBoxIcon.Warning, MessageBoxButtons.OK); //Steuerschlüssel '{0}' nicht erlaubt.
                            mFrame.TaxCodeComboBox.SelectedIndex = 0;
                            UpdateTaxCodeDescription();
                        }

                        // The account's own payment type is applied first. For new documents, a
                        // default term of payment whose payment type is not NONE overrides it a
                        // few lines below.
                        SetPaymentType(account.GetPaymentType(), true);


                        if (mBo.IsNew() && account.HasDefaultTermOfPayment())
                        {
                            // The TermOfPayment wrapper is disposed by the using. If putting it
                            // into the field raises an InternalException, a message with the
                            // term's code is shown and processing continues, so the term's payment
                            // type is still applied.
                            using (TermOfPayment termOfPayment = new TermOfPayment(account.GetDefaultTermOfPayment()))
                            {
                                try
                                {
                                    mFrame.TermOfPaymentField1.SetTermOfPayment(termOfPayment);
                                    mFrame.TermOfPaymentDescriptionPanel.Text = termOfPayment.GetLocalizedDescription();
                                }
                                catch (InternalException)
                                {
                                    TVMessageDialog.ShowMessage(mStringList.Strings[6] + " (" + termOfPayment.GetCode() + ")"); //Zahlungsbedingung nicht vorhanden.
                                }
                                PaymentTypeEnum termPaymentType = account.GetDefaultTermOfPayment().GetPaymentType();
                                if (termPaymentType != PaymentTypeEnum.NONE)
                                {
                                    SetPaymentType(termPaymentType, false);
                                }

                            }
                        }


                        try
                        {
                            // After the instalment defaults, the default bank is looked up for the
                            // account's default currency. This happens only when the payment type
                            // now reported by mImpl, after any term override, is neither NONE nor
                            // DIRECTDEBIT. Otherwise bank stays null and the else branch resets
                            // the combos.
                            mInstalmentListState.SetPersonalAccountDefaults();
                            BankAddress bank = null;
                            if (mImpl.GetPaymentType() != PaymentTypeEnum.NONE && mImpl.GetPaymentType() != PaymentTypeEnum.DIRECTDEBIT)
                            {
                                bank = account.GetDefaultBankAddressForCurrency(account.GetDefaultCurrency());
                            }
                            if (bank != null)
                            {
                                int index = mBankAddressStringList.GetIndex(bank);
                                // Customers use BankComboBox and suppliers use Bank1ComboBox. For
                                // a supplier during an ESR booking, the slip-payment entry
                                // replaces the bank's index whenever that entry is present among
                                // the combo's items.
                                if (account.IsCustomer())
                                {
                                    mFrame.BankComboBox.SelectedIndex = index;
                                }
                                else
                                {
                                    mFrame.Bank1ComboBox.SelectedIndex = index;
                                    if (mEsrBooking)
                                    {
                                        int slipPaymentIndex = mFrame.Bank1ComboBox.Items.IndexOf(mStringList.Strings[5]); //PC-Zahlungen
                      

                                        if (slipPaymentIndex != -1)
                                        {
                                            mFrame.Bank1ComboBox.SelectedIndex = slipPaymentIndex;
                                        }
                                    }
                                }
                                // FillBankData runs only when a bank was found. BankComboBoxChange
                                // runs on every path, including the catch below, so dependent
                                // fields always follow the final selection.
                                FillBankData(bank);
                                BankComboBoxChange();
                            }
                            else
                            {
                                mFrame.BankComboBox.SelectedIndex = 0;
                                mFrame.Bank1ComboBox.SelectedIndex = 0;
                                if (mEsrBooking)
                                {
                                    int slipPaymentIndex = mFrame.Bank1ComboBox.Items.IndexOf(mStringList.Strings[5]); //PC-Zahlungen
                                    if (slipPaymentIndex != -1)
                                    {
                                        mFrame.Bank1ComboBox.SelectedIndex = slipPaymentIndex;
                                    }
                                }
                                BankComboBoxChange();
                            }


                        }
                        catch (VException)
                        {
                            // A VException from the instalment or bank defaults gets the same
                            // fallback as the no-bank path. Both combos go to index 0, or Bank1
                            // goes to the slip-payment entry during an ESR booking.
                            mFrame.BankComboBox.SelectedIndex = 0;
                            mFrame.Bank1ComboBox.SelectedIndex = 0;
                            if (mEsrBooking)
                            {
                                int slipPaymentIndex = mFrame.Bank1ComboBox.Items.IndexOf(mStringList.Strings[5]); //PC-Zahlungen
                                if (slipPaymentIndex != -1)
                                {
                                    mFrame.Bank1ComboBox.SelectedIndex = slipPaymentIndex;
                                }
                            }
                            BankComboBoxChange();
                        }


                        // The implementation is told about the payment type only after the payment
                        // type and both bank selections are settled.
                        mImpl.PaymentTypeChanged();

                        // Currency defaults are applied only while the entered amount is still
                        // zero. With amount 0 the account's default currency replaces the entered
                        // one. With amount 100 the currency the user chose is kept.
                        if (mBo.IsNew() && !account.IsNew())
                        {
                            VFixed amount = null;
                            mFrame.VForeignAmountRateBaseAmountPanel1.GetAmount(ref amount);
                            if (amount == new VFixed(0))
                            {
                                mFrame.VForeignAmountRateBaseAmountPanel1.SetEnteredCurrency(account.GetDefaultCurrency());
                                mSplitState.SetCurrency(account.GetDefaultCurrency());

                                // The foreign rate and the tax conversion rate are read after the
                                // currency is set on the panel and the split. The inverse flag
                                // checkbox is touched only when tax conversion is enabled, but the
                                // split always receives the whole conversion rate.
                                ForeignCurrencyRate rate = GetForeignCurrencyRate();
                                mSplitState.SetForeignCurrencyRate(rate);

                                ConversionRate conv = GetTaxConversionRateStruct(GetSelectedCurrency(), mStateHelper.GetBaseCurrency());
                                mFrame.TaxRateNumberField.SetFixed(conv.GetRate());
                                if (mTaxConversionRateIsEnabled)
                                {
                                    mFrame.TaxRateIsInverseCheckBox.Checked = conv.IsInverseRate();
                                }
                                mSplitState.SetConversionRateForTaxEntry(conv);
                            }
                        }

                        // A VException from setting the tax register is replaced by a
                        // sequence-number error from VExceptionMgr. The remaining steps still run.
                        if (account.HasTaxRegister())
                        {
                            try
                            {
                                mFrame.VTaxRegisterAndDocumentTypePanel1.SetTaxRegister(account.GetTaxRegister());
                            }
                            catch (VException)
                            {
                                mDocumentController.ShowException(VExceptionMgr.GetException("SequenceNumber", 10004));
                                // Folgenummer '{0}' existiert nicht.
                            }
                        }

                        // These refresh calls come after all defaults are written, so VAT, number
                        // formats, term checks and the due date work with the new tax code,
                        // currency and term.
                        InitializeTax();
                        UpdateVatPercent();
                        ReformatNumberFields();
                        CheckTermOfPayment();
                        CalculateAndSetDueDate();
                        CheckSequenceNumber();

                        //resolving Defect #915700
                        mSplitState.SetSecondDescription(mPersonalAccountShort.GetShortAddress());

                        //add default service type code and and decision depenting on the pa customer or supplier
                        if (mBo.IsNew())
                        {
                            // Only new documents take the account's service type code and its
                            // exclude-from-centralized-payment flag. The flag goes to the customer
                            // checkbox or the supplier checkbox.
                            mFrame.ServiceTypeAWVField1.SetServiceTypeAWVCode(mPersonalAccount.GetPaymentDetailsCode());

                            if (account.IsCustomer())
                            {
                                this.mFrame.ExcludeCentralizedPaymentCheckBox.Checked = mPersonalAccount.GetExcludeFromCentralizedPayment();
                            }
                            else
                            {
                                this.mFrame.ExcludeCentralizedPayment1CheckBox.Checked = mPersonalAccount.GetExcludeFromCentralizedPayment();
                            }
                        }
                        DoVelvitraBankAccountChange();
                    }
                }
                // Analysis code presets are applied on every call that reaches this point, even
                // when the defaults above were skipped. The list is released with delVec.
                List<AnalysisCodePreset> analysisPresets = account.GetAnalysisPresets();
                mFrame.AnalysisFilterPanel1.SetAnalysisCodePresets(analysisPresets);
                NetHelpers.delVec(ref analysisPresets);
            }
            catch (VException e)
            {
                // A VException from anywhere above is shown here, and the method still goes on to
                // the display part below.
                mDocumentController.ShowException(e);
            }

            // The view state follows mPersonalAccountShort, not the passed account. If a new
            // account was passed, the short copy from before still decides.
            if (!mPersonalAccountShort.IsNew())
            {
                EnableView(true);
            }
            else
            {
                EnableView(false);
            }

            // The code and short address are written to the panels and mirrored into AccountEdit
            // and ShortNameEdit.
            mFrame.PersonalAccountEditPanel.Text = account.GetCode().ToString();
            mFrame.PersonalAccountDetailEditPanel.Text = account.GetShortAddress().ToString();
            mFrame.AccountEdit.Text = mFrame.PersonalAccountEditPanel.Text;
            mFrame.ShortNameEdit.Text = mFrame.PersonalAccountDetailEditPanel.Text;

            // The delivery address, its EC tax number and the VAT check are touched only in
            // jurisdictions where UsesDeliveryAddress is true.
            Jurisdiction jurisdiction = mStateHelper.GetJurisdiction();

            bool enableView = false;
            if (!account.IsNew())
            {
                // A one-off account gets an empty address panel with the address view enabled, so
                // its address can be entered per document. A saved account shows its stored
                // address, and its delivery address starts as a new PostalAddress built from the
                // postal address, followed by UpdateEcData.
                if (account.IsOneOffAccount())
                {
                    mFrame.VCustSuppAddressPanel1.SetPersonalAccountAddress(new PersonalAccountAddress());
                    if (jurisdiction.UsesDeliveryAddress)
                    {
                        mFrame.DeliveryAddressPanel.SetPostalAddress(new PostalAddress());
                        mFrame.DeliveryEcTaxNumberEdit.Text = "";
                        FillVATCheck(new VATCheck());
                    }
                    enableView = true;
                }
                else
                {



                    PersonalAccountAddress accountAddress = account.GetPersonalAccountAddress();
                    mFrame.VCustSuppAddressPanel1.SetPersonalAccountAddress(accountAddress);
                    if (jurisdiction.UsesDeliveryAddress)
                    {
                        mFrame.DeliveryAddressPanel.SetPostalAddress(new PostalAddress(accountAddress.PostalAddress));
                        mFrame.DeliveryEcTaxNumberEdit.Text = "";
                        FillVATCheck(new VATCheck());
                        UpdateEcData();
                    }
                }
            }
            else
            {
                mFrame.VCustSuppAddressPanel1.SetPersonalAccountAddress(new PersonalAccountAddress());

                if (jurisdiction.UsesDeliveryAddress)
                {
                    mFrame.DeliveryAddressPanel.SetPostalAddress(new PostalAddress());
                    mFrame.DeliveryEcTaxNumberEdit.Text = "";
                    FillVATCheck(new VATCheck());
                }
            }

            // A short address is required only for one-off accounts. Saved and empty accounts
            // leave the address view disabled.
            mFrame.VCustSuppAddressPanel1.VShortAddressRequired = account.IsOneOffAccount();
            EnableAddressView(enableView);
        }




        /// <summary>
        /// Inside a Guard on the document controller, the held account and short copy are
        /// overwritten via Assign from empty instances that are disposed right after. The visible
        /// fields, address panels and term of payment are then blanked, and the split's entries and
        /// tax entries are set to null before the view is disabled.
        /// </summary>
        public void ClearPersonalAccount()
        {
            using (new Guard(mDocumentController))
            {
                using (PersonalAccount emptyPA = new PersonalAccount())
                {
                    mPersonalAccount.Assign(emptyPA);
                }
                using (PersonalAccountShort emptyPAS = new PersonalAccountShort())
                {
                    mPersonalAccountShort.Assign(emptyPAS);
                }
                // Feldinhalt säubern
                mFrame.PersonalAccountEditPanel.Text = "";
                mFrame.PersonalAccountDetailEditPanel.Text = "";
                mFrame.PersonalAccountBalanceCurrencyAmountPanel.SetCaption("");
                mFrame.AmountOverdrawnButton.Visible = false;
                mFrame.NotesButton.Visible = false;

                mFrame.VCustSuppAddressPanel1.SetPersonalAccountAddress(new PersonalAccountAddress());
                mFrame.DunningCustSuppAddressPanel.SetPersonalAccountAddress(new PersonalAccountAddress());

                mFrame.TermOfPaymentField1.SetTermOfPayment(null);
                mFrame.TermOfPaymentDescriptionPanel.Text = "";

                mSplitState.SetEntries(null);
                mSplitState.SetTaxEntries(null);

                //auf InitialState bzw. in View zurueckgehen
                EnableView(false);
            }
        }
        /// <summary>
        /// The ref parameter receives a new instance built from the held short copy, so the
        /// caller's object is separate from mPersonalAccountShort.
        /// </summary>
        public void GetPersonalAccountShort(ref PersonalAccountShort personalAccountShort)
        {
            personalAccountShort = new PersonalAccountShort(mPersonalAccountShort);
        }


        // -------------------- Protected and Internal Methods --------------------
        #region Interface Implementations
        //========================= Methods of MasterDetailInterface ==========================
        public override void CompanySelectionChanged(int index)
        {
            // A completed company change reinitializes the whole state for the new company.
            Initialize();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool CanCompanySelectionChange(int index)
        {
            // Returns true only when AskAndSave completes. An InternalException vetoes the change
            // silently, and a VException is shown and also vetoes it.
            bool result = false;

            try
            {
                AskAndSave();
                result = true;
            }
            catch (InternalException)
            {
            }
            catch (VException e)
            {
                mDocumentController.ShowException(e);
            }

            return result;
        }


        #endregion

        // -------------------- Private Methods --------------------


        public void AskAndSave()
        {
            // RetrieveData runs before Save, so what is saved is what RetrieveData collected.
            // Nothing happens when ShouldSave returns false.
            if (ShouldSave() == true)
            {
                RetrieveData();
                Save();
            }
        }


        [return: MarshalAs(UnmanagedType.U1)]
        public override bool IsAutoCreate()
        {
            // Auto-create holds only for a new business object that IsCreateable also allows.
            return mBo.IsNew() && IsCreateable();
        }

        public void DiscountComboBoxChange()
        {
            // Discount selection on the split is enabled only for EXCL_VAT. INCL_VAT and any other
            // index, including -1, disable it.
            if (mFrame.DiscountTypeComboBox.SelectedIndex == mDiscountTypeStringList.GetIndex(PersonalAccWrapper.DiscountTypeEnum.EXCL_VAT))
            {
                mSplitState.EnableDiscountSelection(true);
            }
            else if (mFrame.DiscountTypeComboBox.SelectedIndex == mDiscountTypeStringList.GetIndex(PersonalAccWrapper.DiscountTypeEnum.INCL_VAT))
            {
                mSplitState.EnableDiscountSelection(false);
            }
            else
            {
                mSplitState.EnableDiscountSelection(false);
            }

            // VAT is recomputed before the sums, inside a Guard on the document controller.
            using (new Guard(mDocumentController))
            {
                mImpl.UpdateVat();
                UpdateSums();
            }
        }

        public void DiscountTypeComboBoxChange()
        {
            // EXCL_VAT calls SetAllDiscount without an argument, INCL_VAT passes true, and any
            // other selection passes false. DiscountComboBoxChange then sets the selection mode
            // and recomputes the totals.
            if (mFrame.DiscountTypeComboBox.SelectedIndex == mDiscountTypeStringList.GetIndex(PersonalAccWrapper.DiscountTypeEnum.EXCL_VAT))
            {
                mSplitState.SetAllDiscount();
            }
            else if (mFrame.DiscountTypeComboBox.SelectedIndex == mDiscountTypeStringList.GetIndex(PersonalAccWrapper.DiscountTypeEnum.INCL_VAT))
            {
                mSplitState.SetAllDiscount(true);
            }
            else
            {
                mSplitState.SetAllDiscount(false);
            }

            DiscountComboBoxChange();
        }


        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsRecurring()
        {
            return this.mIsRecurring;
        }

        public void ReloadComboBoxes()
        {
            mFrame.LanguageComboBox.Reload();
            mFrame.CountryComboBox.Reload();

            mFrame.BankComboBox.Reload();

            // The current Bank1 selection is resolved to its bank object before the list is
            // reprocessed. An InternalException from GetObject leaves bank null. GetObject takes
            // the index by ref, so it can change the index as well.
            int index = mFrame.Bank1ComboBox.SelectedIndex;


            BankAddress bank = null;
            try
            {
                if (mBankAddressStringList != null)
                {
                    bank = mBankAddressStringList.GetObject(ref index);
                }
            }
            catch (InternalException)
            {
            }

            if (mBankAddressStringList != null)
            {
                // In ESR jurisdictions Bank1 is refilled from the processed list. The index is
                // found again by bank object, unless it is 1 or no bank was resolved, in which
                // case the old index is kept. Other jurisdictions simply reload the combo.
                if (mStateHelper.GetJurisdiction().UsesESR == true)
                {
                    ProcessBankAddressStringList();

                    mFrame.Bank1ComboBox.Items.Clear();
                    mFrame.Bank1ComboBox.Items.AddRange(mBankAddressStringList.Strings.ToArray());

                    if (index != 1 && bank != null)
                    {
                        index = mBankAddressStringList.GetIndex(bank);
                    }
                    mFrame.Bank1ComboBox.SelectedIndex = index;
                }
                else
                {
                    mFrame.Bank1ComboBox.Reload();
                }
            }

            mFrame.TaxCodeComboBox.Reload();

            mFrame.PresetCodeComboBox.Reload();
            // After reloading, the preset combo's enabled state is set by what the implementation
            // reports.
            mFrame.PresetCodeComboBox.Enabled = mImpl.IsPresetComboBoxEnabled();

            mFrame.VForeignAmountRateBaseAmountPanel1.Reload();
        }

        public unsafe void InputESRActionExecute()
        {
            // Nothing happens unless the slip dialog returns OK and the document is not an invoice
            // receivable.
            if (GetInputESRDialog().ShowDialog() == DialogResult.OK && !IsInvoiceReceivable())
            {
                try
                {
                    OcrBData ocrb = null;

                    GetInputESRDialog().GetOcrBData(ref ocrb);

                    // The OCR-B data fetched by ref is disposed when the using ends, so every read
                    // of it stays inside this block.
                    using (ocrb)
                    {
                        // Bankselectbox um PC-Zahlungen erweitern
                        mEsrBooking = true;
                        // The slip-payment entry is added only once. With two or more items it is
                        // inserted at index 1. With one item the Add also lands it at index 1, and
                        // with none it becomes index 0.
                        if (!mFrame.Bank1ComboBox.Items.Contains(mStringList.Strings[5])) //PC-Zahlungen
                        {
                            if (mFrame.Bank1ComboBox.Items.Count > 1)
                            {
                                mFrame.Bank1ComboBox.Items.Insert(1, mStringList.Strings[5]); //PC-Zahlungen
                            }
                            else
                            {
                                mFrame.Bank1ComboBox.Items.Add(mStringList.Strings[5]); //PC-Zahlungen
                            }
                        }

                        // With no account chosen yet, the user number on the slip is used to offer
                        // matching suppliers to pick from (slips are entered only for payables).
                        if (mPersonalAccount == null || mPersonalAccount.IsNew())
                        {
                            CompanyShort csh = mDocumentController.GetCurrentCompany();
                            using (PersonalAccountFilter filter = new PersonalAccountFilter())
                            {
                                // The filter looks for suppliers of the current company whose
                                // member number equals the slip's user number. Only an OK from the
                                // selection form applies the chosen account.
                                using (VString memberNumber = new VString(ocrb.GetUserNumber()))
                                {
                                    filter.SetMemberNumber(memberNumber);
                                }
                                filter.SetPersonalAccountType(PersonalAccountTypeEnum.SUPPLIER);
                                filter.SetCompany(mStateHelper.GetCompanyShort());
                                filter.SetFillMemberNumber(true);
                                if (GetSelectPersonalAccountForm().ShowForm(filter, false, false) == DialogResult.OK)
                                {
                                    SetAndUpdatePersonalAccount(GetSelectPersonalAccountForm().GetSelectedAccount());
                                }
                            }
                        }
                        // The ESR payment type is selected and announced before the bank is
                        // chosen, so the bank selection follows the new payment type.
                        mFrame.TypeOfPayment1ComboBox.SelectedIndex = mPASupplierPaymentTypeStringList.GetIndex(PaymentTypeEnum.ESR);

                        mImpl.PaymentTypeChanged();

                        // The bank index starts at 0. With a post cheque account on the slip, the
                        // bank is looked up by that post code, and an InternalException from the
                        // lookup keeps 0. With only an ESR number, index 1 is the slip-payment
                        // entry's usual position.
                        int index = 0;
                        mFrame.PCCodeEdit.Enabled = false;
                        try
                        {
                            if (!ocrb.GetPostChequeAccount().empty())
                            {
                                index = mBankAddressStringList.GetIndexByPostCode((new string(ocrb.GetPostChequeAccount().c_str())));
                            }
                            else if (!ocrb.GetESRNumber().empty())
                            {
                                index = 1;
                            }
                        }
                        catch (InternalException)
                        { }

                        mFrame.Bank1ComboBox.SelectedIndex = index;
                        BankComboBoxChange();

                        mFrame.UserNumberEdit.Text = ocrb.GetUserNumber().ToString();
                        mFrame.PCCodeEdit.Text = ocrb.GetPostChequeAccount().ToString();
                        mFrame.ESRNumberEdit.Text = ocrb.GetESRNumber().ToString();
                        // The PC code stays editable only when the slip carries a post cheque
                        // account that matched no bank. For example, a match at index 3 disables
                        // the field, while no match (index 0) enables it.
                        mFrame.PCCodeEdit.Enabled = !ocrb.GetPostChequeAccount().empty() && index == 0;

                        // A slip amount goes both to the amount panel and to the first split
                        // amount. A slip currency is passed to the implementation.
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
    }
}
