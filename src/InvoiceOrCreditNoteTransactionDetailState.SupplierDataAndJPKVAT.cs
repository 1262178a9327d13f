/*
 * Moves supplier payment details and JPKVAT flags between the transaction detail form mFrame and
 * the business object mBo. RetrieveSupplierSpecificData reads the personal account entry from mBo,
 * rebuilds its first open item and supplier-specific data from the form's payment fields and bank
 * selection, then writes the entry back. FillJPKVAT copies a stored JPKVAT record onto the form's
 * check boxes, or unchecks them all when none is stored. RetrieveJPKVAT reads those same check
 * boxes to build a record, which it stores, or it clears the record.
 */
using System.Windows.Forms;
using BaseWrapper;
using FrameworkWrapper;
using Nomledger;
using NomledgerComponents;
using NomledgerHelpers;
using NomledgerStringLists;
using NomledgerWrapper;
using PersonalAccComponents;
using PersonalAccWrapper;
using SupplierSpecificData = PersonalAccWrapper.personalacc.SupplierSpecificData;
using VarCom10;
using VNLAccountOpenItem;

namespace VInvoiceOrCreditNoteTransaction
{
    public partial class InvoiceOrCreditNoteTransactionDetailState : BaseTransactionDetailState<InvoiceOrCreditNoteTransaction, SumTotals, InvoiceOrCreditNoteTransactionWithBatchTotals>, DataChangedListenerInterface<int>, IForeignAmountRateBaseAmountInvoiceOrCreditNoteDetailState
    {
        /// <summary>
        /// Gathers the payment section of the form into mBo's personal account entry. Existing open
        /// item and supplier data are the starting point, so fields the form does not touch keep
        /// their stored values. The bank choice then depends on whether mPersonalAccountShort is a
        /// one-off account and whether the jurisdiction uses ESR.
        /// </summary>
        private void RetrieveSupplierSpecificData()
        {
            // Both using blocks dispose their local objects only after mBo.SetPersonalAccountEntry
            // has been called at the end.
            using (PersonalAccountEntry personalAccountEntry = mBo.GetPersonalAccountEntry())
            {
                using (PersonalAccountEntryOpenItem personalAccountEntryOpenItem = new PersonalAccountEntryOpenItem())
                {
                    // Starts as a default OpenItemData and is replaced by one built from the first
                    // stored open item only when the entry already has an open item; otherwise the
                    // fields below fill a fresh one.
                    OpenItemData openItemData = new OpenItemData();
                    if (personalAccountEntry.HasPersonalAccountEntryOpenItem())
                    {
                        personalAccountEntryOpenItem.Assign(personalAccountEntry.GetPersonalAccountEntryOpenItem());
                        openItemData = new OpenItemData(personalAccountEntryOpenItem.GetFirstOpenItem());
                    }
                    SupplierSpecificData supplierSpecificData = new SupplierSpecificData();
                    // This tests personalAccountEntryOpenItem, which holds stored data only if
                    // Assign ran above; for an entry without an open item it reads the newly
                    // created object.
                    if (personalAccountEntryOpenItem.HasSupplierSpecificData())
                    {
                        supplierSpecificData = new SupplierSpecificData(personalAccountEntryOpenItem.GetSupplierSpecificData());
                    }
                    // These four values are taken from the form before any branch, so they are
                    // saved for every account type and jurisdiction.
                    personalAccountEntryOpenItem.SetWithholdToDate(mFrame.WithholdPaymentDateField.GetVDate());
                    openItemData.Details = mFrame.DetailsForPaymentEdit.Text;
                    personalAccountEntryOpenItem.SetExcludeFromCentralizedPayment(mFrame.ExcludeCentralizedPayment1CheckBox.Checked);
                    supplierSpecificData.ForcedPayment = mFrame.ForcedCheckBox.Checked;
                    // The combo index means different things per branch: with ESR, 0 is the
                    // manually edited bank address, 1 is an ESR payment, and higher indexes come
                    // from mBankAddressStringList; without ESR on a regular account, 0 means no
                    // bank and any higher index is a list entry.
                    int selectedIndex = mFrame.Bank1ComboBox.SelectedIndex;
                    if (mPersonalAccountShort.IsOneOffAccount())
                    {
                        BankAddress bankAddress = new BankAddress();
                        Bank bank = new Bank();
                        PostalAddress postalAddress = new PostalAddress();
                        // Without a stored bank address, bankAddress and bank stay new empty
                        // objects, and RetrieveBankAddress later fills bankAddress from the form's
                        // edit fields.
                        if (openItemData.HasBankAddress)
                        {
                            bankAddress = new BankAddress(openItemData.BankAddress);
                            bank = new Bank(bankAddress.BankOfBankAddress);
                            postalAddress = new PostalAddress(bank.PostalAddress);
                        }
                        // For one-off accounts the ESR branch mainly decides whether an ESR
                        // payment is recorded; the check after it settles the bank address.
                        if (mStateHelper.GetJurisdiction().UsesESR)
                        {
                            if (selectedIndex == 0)
                            {
                                RetrieveBankAddress(bankAddress);
                                openItemData.BankAddress = bankAddress;
                            }
                            else if (selectedIndex == 1)
                            {
                                EsrPayment esrPayment = new EsrPayment();
                                esrPayment.ESRNumber = mFrame.ESRNumberEdit.Text;
                                esrPayment.UserNumber = mFrame.UserNumberEdit.Text;
                                // Only this one-off path sets UpdatePACode; the regular-account
                                // ESR branch below leaves it unset.
                                esrPayment.UpdatePACode = true;
                                supplierSpecificData.EsrPayment = esrPayment;
                                openItemData.BankAddress = null;
                            }
                            else
                            {
                                // Example: selectedIndex 3 is passed by reference to GetObject,
                                // and the list entry it returns becomes the open item's bank
                                // address.
                                openItemData.BankAddress = mBankAddressStringList.GetObject(ref selectedIndex);
                            }
                        }
                        else
                        {
                            RetrieveBankAddress(bankAddress);
                            openItemData.BankAddress = bankAddress;
                        }
                        // This runs after the ESR selection. When no ESR payment was chosen and
                        // sorting code, bank name and account number are all empty, the open
                        // item's bank address is cleared.
                        // Otherwise the edited address replaces whatever that branch set,
                        // including an address taken from the list.
                        if (!supplierSpecificData.HasEsrPayment)
                        {
                            // Comparing with string.Empty means a null account number does not
                            // count as empty, so the address is kept in that case. bank here is
                            // the object built from the stored address, or a new Bank when nothing
                            // was stored.
                            if (string.IsNullOrEmpty(bank.SortingCode) && string.IsNullOrEmpty(bank.Name) && string.Empty == bankAddress.AccountNumber)
                            {
                                openItemData.BankAddress = null;
                            }
                            else
                            {
                                openItemData.BankAddress = bankAddress;
                            }
                        }
                    }
                    else if (mStateHelper.GetJurisdiction().UsesESR)
                    {
                        // For regular accounts with ESR, index 0 means a post cheque account typed
                        // into PCCodeEdit rather than a full bank address.
                        if (selectedIndex == 0)
                        {
                            // An empty PC code drops the ESR payment but leaves the open item's
                            // bank address as it was loaded.
                            if (string.IsNullOrEmpty(mFrame.PCCodeEdit.Text))
                            {
                                supplierSpecificData.EsrPayment = null;
                            }
                            else
                            {
                                // Builds a minimal address carrying only the post cheque account
                                // number, with the country from GetCountryShort set on both the
                                // bank and its postal address; the ESR payment keeps whatever it
                                // held before.
                                BankAddress postChequeBankAddress = new BankAddress();
                                Bank postChequeBank = new Bank();
                                PostalAddress postChequePostalAddress = new PostalAddress();
                                postChequePostalAddress.Country = GetCountryShort();
                                postChequeBank.Country = GetCountryShort();
                                postChequeBank.PostalAddress = postChequePostalAddress;
                                postChequeBankAddress.PostChequeAccountNumber = mFrame.PCCodeEdit.Text;
                                postChequeBankAddress.BankOfBankAddress = postChequeBank;
                                openItemData.BankAddress = postChequeBankAddress;
                            }
                        }
                        else if (selectedIndex == 1)
                        {
                            // Choosing ESR replaces any bank address with null, so the open item
                            // carries either ESR data or a bank address from this path, not both.
                            EsrPayment esrPayment = new EsrPayment();
                            esrPayment.ESRNumber = mFrame.ESRNumberEdit.Text;
                            esrPayment.UserNumber = mFrame.UserNumberEdit.Text;
                            supplierSpecificData.EsrPayment = esrPayment;
                            openItemData.BankAddress = null;
                        }
                        else
                        {
                            openItemData.BankAddress = mBankAddressStringList.GetObject(ref selectedIndex);
                        }
                    }
                    else
                    {
                        // Index 0 clears both the bank address and the ESR payment, so switching a
                        // saved entry back to the first item removes its stored payment routing.
                        if (selectedIndex > 0)
                        {
                            openItemData.BankAddress = mBankAddressStringList.GetObject(ref selectedIndex);
                        }
                        else
                        {
                            openItemData.BankAddress = null;
                            supplierSpecificData.EsrPayment = null;
                        }
                    }
                    // GetOcrBString fills the reference. A using block on a null reference is
                    // allowed and disposes nothing; otherwise the string is disposed once
                    // SetOcrBString returns.
                    VString ocrBString = null;
                    GetInputESRDialog().GetOcrBString(ref ocrBString);
                    using (ocrBString)
                    {
                        personalAccountEntryOpenItem.SetOcrBString(ocrBString);
                    }
                    // The edits exist only in these local objects until they are attached here.
                    // Supplier data and the first open item go into the open item, the open item
                    // into the entry, and the entry into mBo last so it carries both.
                    personalAccountEntryOpenItem.SetSupplierSpecificData(supplierSpecificData);
                    personalAccountEntryOpenItem.SetFirstOpenItem(openItemData);
                    personalAccountEntry.SetPersonalAccountEntryOpenItem(personalAccountEntryOpenItem);
                    mBo.SetPersonalAccountEntry(personalAccountEntry);
                }
            }
        }

        /// <summary>
        /// Shows mBo's JPKVAT record on the form; unlike RetrieveJPKVAT it does not check
        /// mIsRecurring or the jurisdiction.
        /// </summary>
        private void FillJPKVAT()
        {
            if (mBo.HasJPKVAT())
            {
                JPKVAT jpkvat = mBo.GetJPKVAT();
                // The document type is a single enum value, so at most one of the five type check
                // boxes ends up checked, and none when the value matches none of them, such as the
                // default.
                DocumentTypeJPKVATEnum documentTypeJPKVAT = jpkvat.DocumentTypeJPKVAT;
                mFrame.WEWCheckBox.Checked = documentTypeJPKVAT == DocumentTypeJPKVATEnum.DocumentTypeJPKVATEnum_WEW;
                mFrame.ROCheckBox.Checked = documentTypeJPKVAT == DocumentTypeJPKVATEnum.DocumentTypeJPKVATEnum_RO;
                mFrame.FPCheckBox.Checked = documentTypeJPKVAT == DocumentTypeJPKVATEnum.DocumentTypeJPKVATEnum_FP;
                mFrame.MKCheckBox.Checked = documentTypeJPKVAT == DocumentTypeJPKVATEnum.DocumentTypeJPKVATEnum_MK;
                mFrame.VATRRCheckBox.Checked = documentTypeJPKVAT == DocumentTypeJPKVATEnum.DocumentTypeJPKVATEnum_VATRR;
                // GTU and indicator flags map one to one onto check boxes, so any number of them
                // may be checked at once.
                GTU gtu = jpkvat.GTU;
                mFrame.GTU01CheckBox.Checked = gtu.IsGtu01;
                mFrame.GTU02CheckBox.Checked = gtu.IsGtu02;
                mFrame.GTU03CheckBox.Checked = gtu.IsGtu03;
                mFrame.GTU04CheckBox.Checked = gtu.IsGtu04;
                mFrame.GTU05CheckBox.Checked = gtu.IsGtu05;
                mFrame.GTU06CheckBox.Checked = gtu.IsGtu06;
                mFrame.GTU07CheckBox.Checked = gtu.IsGtu07;
                mFrame.GTU08CheckBox.Checked = gtu.IsGtu08;
                mFrame.GTU09CheckBox.Checked = gtu.IsGtu09;
                mFrame.GTU10CheckBox.Checked = gtu.IsGtu10;
                mFrame.GTU11CheckBox.Checked = gtu.IsGtu11;
                mFrame.GTU12CheckBox.Checked = gtu.IsGtu12;
                mFrame.GTU13CheckBox.Checked = gtu.IsGtu13;
                mFrame.TaxcorrectionCheckBox.Checked = jpkvat.IsTaxCorrection;
                IndicatorsJPKVAT indicatorsJPKVAT = jpkvat.IndicatorsJPKVAT;
                mFrame.SWCheckBox.Checked = indicatorsJPKVAT.IsSW;
                mFrame.EECheckBox.Checked = indicatorsJPKVAT.IsEE;
                mFrame.WstoeeCheckBox.Checked = indicatorsJPKVAT.IsWstoee;
                mFrame.TPCheckBox.Checked = indicatorsJPKVAT.IsTP;
                mFrame.TTWNTCheckBox.Checked = indicatorsJPKVAT.IsTTWNT;
                mFrame.TTDCheckBox.Checked = indicatorsJPKVAT.IsTTD;
                mFrame.MRTCheckBox.Checked = indicatorsJPKVAT.IsMRT;
                mFrame.MRUZCheckBox.Checked = indicatorsJPKVAT.IsMRUZ;
                mFrame.I42CheckBox.Checked = indicatorsJPKVAT.IsI42;
                mFrame.I63CheckBox.Checked = indicatorsJPKVAT.IsI63;
                mFrame.BSPVCheckBox.Checked = indicatorsJPKVAT.IsBSPV;
                mFrame.BSPVDostavaCheckBox.Checked = indicatorsJPKVAT.IsBSPVDostava;
                mFrame.BMPVProvicjaCheckBox.Checked = indicatorsJPKVAT.IsBMPVProvicja;
                mFrame.MPPCheckBox.Checked = indicatorsJPKVAT.IsMPP;
                mFrame.IedCheckBox.Checked = indicatorsJPKVAT.IsIed;
            }
            else
            {
                // With no stored record every JPKVAT check box is unchecked, so values from a
                // previously shown transaction do not remain on the form.
                mFrame.WEWCheckBox.Checked = false;
                mFrame.ROCheckBox.Checked = false;
                mFrame.FPCheckBox.Checked = false;
                mFrame.MKCheckBox.Checked = false;
                mFrame.VATRRCheckBox.Checked = false;

                mFrame.GTU01CheckBox.Checked = false;
                mFrame.GTU02CheckBox.Checked = false;
                mFrame.GTU03CheckBox.Checked = false;
                mFrame.GTU04CheckBox.Checked = false;
                mFrame.GTU05CheckBox.Checked = false;
                mFrame.GTU06CheckBox.Checked = false;
                mFrame.GTU07CheckBox.Checked = false;
                mFrame.GTU08CheckBox.Checked = false;
                mFrame.GTU09CheckBox.Checked = false;
                mFrame.GTU10CheckBox.Checked = false;
                mFrame.GTU11CheckBox.Checked = false;
                mFrame.GTU12CheckBox.Checked = false;
                mFrame.GTU13CheckBox.Checked = false;
                mFrame.TaxcorrectionCheckBox.Checked = false;

                mFrame.SWCheckBox.Checked = false;
                mFrame.EECheckBox.Checked = false;
                mFrame.WstoeeCheckBox.Checked = false;
                mFrame.TPCheckBox.Checked = false;
                mFrame.TTWNTCheckBox.Checked = false;
                mFrame.TTDCheckBox.Checked = false;
                mFrame.MRTCheckBox.Checked = false;
                mFrame.MRUZCheckBox.Checked = false;
                mFrame.I42CheckBox.Checked = false;
                mFrame.I63CheckBox.Checked = false;
                mFrame.BSPVCheckBox.Checked = false;
                mFrame.BSPVDostavaCheckBox.Checked = false;
                mFrame.BMPVProvicjaCheckBox.Checked = false;
                mFrame.MPPCheckBox.Checked = false;
                mFrame.MPPCheckBox.Checked = false;
                mFrame.IedCheckBox.Checked = false;
            }
        }

        /// <summary>
        /// Builds mBo's JPKVAT record from the same check boxes that FillJPKVAT sets.
        /// </summary>
        private void RetrieveJPKVAT()
        {
            JPKVAT jpkvat = null;
            GTU gtu = null;
            IndicatorsJPKVAT indicatorsJPKVAT = null;

            // Recurring transactions and jurisdictions without JPKVAT get the record cleared, so a
            // stored one is removed rather than left in place.
            if (!mIsRecurring && mStateHelper.GetJurisdiction().UsesJPKVAT)
            {
                jpkvat = new JPKVAT();

                // The type check boxes are tested in the order WEW, RO, FP, MK, VATRR and the
                // first checked one wins; for example, RO and MK both checked stores RO.
                if (mFrame.WEWCheckBox.Checked)
                {
                    jpkvat.DocumentTypeJPKVAT = DocumentTypeJPKVATEnum.DocumentTypeJPKVATEnum_WEW;
                }
                else if (mFrame.ROCheckBox.Checked)
                {
                    jpkvat.DocumentTypeJPKVAT = DocumentTypeJPKVATEnum.DocumentTypeJPKVATEnum_RO;
                }
                else if (mFrame.FPCheckBox.Checked)
                {
                    jpkvat.DocumentTypeJPKVAT = DocumentTypeJPKVATEnum.DocumentTypeJPKVATEnum_FP;
                }
                else if (mFrame.MKCheckBox.Checked)
                {
                    jpkvat.DocumentTypeJPKVAT = DocumentTypeJPKVATEnum.DocumentTypeJPKVATEnum_MK;
                }
                else if (mFrame.VATRRCheckBox.Checked)
                {
                    jpkvat.DocumentTypeJPKVAT = DocumentTypeJPKVATEnum.DocumentTypeJPKVATEnum_VATRR;
                }
                else
                {
                    // With no type box checked the enum's default value is stored; FillJPKVAT then
                    // checks no type box unless that default equals one of the five types.
                    jpkvat.DocumentTypeJPKVAT = default(DocumentTypeJPKVATEnum);
                }

                // New GTU and indicator objects are built on each call, so unchecked boxes are
                // stored as false rather than keeping earlier values.
                gtu = new GTU();
                gtu.IsGtu01 = mFrame.GTU01CheckBox.Checked;
                gtu.IsGtu02 = mFrame.GTU02CheckBox.Checked;
                gtu.IsGtu03 = mFrame.GTU03CheckBox.Checked;
                gtu.IsGtu04 = mFrame.GTU04CheckBox.Checked;
                gtu.IsGtu05 = mFrame.GTU05CheckBox.Checked;
                gtu.IsGtu06 = mFrame.GTU06CheckBox.Checked;
                gtu.IsGtu07 = mFrame.GTU07CheckBox.Checked;
                gtu.IsGtu08 = mFrame.GTU08CheckBox.Checked;
                gtu.IsGtu09 = mFrame.GTU09CheckBox.Checked;
                gtu.IsGtu10 = mFrame.GTU10CheckBox.Checked;
                gtu.IsGtu11 = mFrame.GTU11CheckBox.Checked;
                gtu.IsGtu12 = mFrame.GTU12CheckBox.Checked;
                gtu.IsGtu13 = mFrame.GTU13CheckBox.Checked;

                jpkvat.GTU = gtu;

                jpkvat.IsTaxCorrection = mFrame.TaxcorrectionCheckBox.Checked;

                indicatorsJPKVAT = new IndicatorsJPKVAT();
                indicatorsJPKVAT.IsSW = mFrame.SWCheckBox.Checked;
                indicatorsJPKVAT.IsEE = mFrame.EECheckBox.Checked;
                indicatorsJPKVAT.IsWstoee = mFrame.WstoeeCheckBox.Checked;
                indicatorsJPKVAT.IsTP = mFrame.TPCheckBox.Checked;
                indicatorsJPKVAT.IsTTWNT = mFrame.TTWNTCheckBox.Checked;
                indicatorsJPKVAT.IsTTD = mFrame.TTDCheckBox.Checked;
                indicatorsJPKVAT.IsMRT = mFrame.MRTCheckBox.Checked;
                indicatorsJPKVAT.IsMRUZ = mFrame.MRUZCheckBox.Checked;
                indicatorsJPKVAT.IsI42 = mFrame.I42CheckBox.Checked;
                indicatorsJPKVAT.IsI63 = mFrame.I63CheckBox.Checked;
                indicatorsJPKVAT.IsBSPV = mFrame.BSPVCheckBox.Checked;
                indicatorsJPKVAT.IsBSPVDostava = mFrame.BSPVDostavaCheckBox.Checked;
                indicatorsJPKVAT.IsBMPVProvicja = mFrame.BMPVProvicjaCheckBox.Checked;
                indicatorsJPKVAT.IsMPP = mFrame.MPPCheckBox.Checked;
                indicatorsJPKVAT.IsIed = mFrame.IedCheckBox.Checked;

                jpkvat.IndicatorsJPKVAT = indicatorsJPKVAT;

                // The whole new record replaces whatever JPKVAT data mBo held.
                mBo.SetJPKVAT(jpkvat);
            }
            else
            {
                mBo.ClearJPKVAT();
            }
        }
    }
}
