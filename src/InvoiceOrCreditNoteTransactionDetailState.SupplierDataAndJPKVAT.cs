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
        /// Copies the screen's payment fields onto the entry's open item and writes the entry back
        /// to the business object. The open item and its supplier data start from the stored values
        /// when present, so fields this screen does not touch are carried over.
        /// </summary>
        private void RetrieveSupplierSpecificData()
        {
            using (PersonalAccountEntry personalAccountEntry = mBo.GetPersonalAccountEntry())
            {
                using (PersonalAccountEntryOpenItem personalAccountEntryOpenItem = new PersonalAccountEntryOpenItem())
                {
                    OpenItemData openItemData = new OpenItemData();
                    // Without a stored open item, the first open item and supplier data start
                    // empty, so only what this screen sets is saved.
                    if (personalAccountEntry.HasPersonalAccountEntryOpenItem())
                    {
                        ((PersonalAccountEntryOpenItem_BaseWrapper)personalAccountEntryOpenItem).Assign((BWBoInterface)(object)personalAccountEntry.GetPersonalAccountEntryOpenItem());
                        openItemData = new OpenItemData(personalAccountEntryOpenItem.GetFirstOpenItem());
                    }
                    SupplierSpecificData supplierSpecificData = new SupplierSpecificData();
                    if (personalAccountEntryOpenItem.HasSupplierSpecificData())
                    {
                        supplierSpecificData = new SupplierSpecificData(personalAccountEntryOpenItem.GetSupplierSpecificData());
                    }
                    // These three values are taken from the screen on every path, whatever account
                    // type or payment method applies below.
                    personalAccountEntryOpenItem.SetWithholdToDate(mFrame.WithholdPaymentDateField.GetVDate());
                    openItemData.Details = ((Control)(object)mFrame.DetailsForPaymentEdit).Text;
                    personalAccountEntryOpenItem.SetExcludeFromCentralizedPayment(((CheckBox)(object)mFrame.ExcludeCentralizedPayment1CheckBox).Checked);
                    supplierSpecificData.ForcedPayment = ((CheckBox)(object)mFrame.ForcedCheckBox).Checked;
                    // In ESR jurisdictions, index 0 means a bank or postal cheque account entered
                    // by hand and index 1 means an ESR reference. Higher indexes pick a stored
                    // bank address. Outside ESR, index 0 means no bank address.
                    int selectedIndex = mFrame.Bank1ComboBox.SelectedIndex;
                    // A one-off account has no stored supplier master data, so the bank details
                    // typed on this screen are edited in place on a copy of the open item's
                    // address.
                    if (mPersonalAccountShort.IsOneOffAccount())
                    {
                        BankAddress bankAddress = new BankAddress();
                        Bank bank = new Bank();
                        PostalAddress postalAddress = new PostalAddress();
                        if (openItemData.HasBankAddress)
                        {
                            bankAddress = new BankAddress(openItemData.BankAddress);
                            bank = new Bank(bankAddress.BankOfBankAddress);
                            postalAddress = new PostalAddress(bank.PostalAddress);
                        }
                        // For one-off accounts the empty-detail check below decides again what is
                        // kept in the bank address.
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
                                esrPayment.ESRNumber = ((Control)(object)mFrame.ESRNumberEdit).Text;
                                esrPayment.UserNumber = ((Control)(object)mFrame.UserNumberEdit).Text;
                                // Only the one-off path sets UpdatePACode; the regular-account ESR
                                // branch leaves it at its default.
                                esrPayment.UpdatePACode = true;
                                supplierSpecificData.EsrPayment = esrPayment;
                                openItemData.BankAddress = (BankAddress)null;
                            }
                            else
                            {
                                // GetObject takes the index by ref and may adjust it, so
                                // selectedIndex should not be read afterwards as the raw combo
                                // index.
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
                            // The account number is compared by equality with string.Empty, so a
                            // null account number does not count as empty here.
                            if (string.IsNullOrEmpty(bank.SortingCode) && string.IsNullOrEmpty(bank.Name) && string.Empty == bankAddress.AccountNumber)
                            {
                                openItemData.BankAddress = (BankAddress)null;
                            }
                            else
                            {
                                openItemData.BankAddress = bankAddress;
                            }
                        }
                    }
                    else if (mStateHelper.GetJurisdiction().UsesESR)
                    {
                        if (selectedIndex == 0)
                        {
                            // Index 0 on a regular account only stores a postal cheque account
                            // number. An empty field clears the ESR data and leaves the open
                            // item's bank address untouched.
                            if (string.IsNullOrEmpty(((Control)(object)mFrame.PCCodeEdit).Text))
                            {
                                supplierSpecificData.EsrPayment = (EsrPayment)null;
                            }
                            else
                            {
                                BankAddress bankAddress2 = new BankAddress();
                                Bank bank2 = new Bank();
                                PostalAddress postalAddress2 = new PostalAddress();
                                // The postal cheque address is built fresh with only the country
                                // set, on both the bank and its postal address; any stored bank
                                // details are not kept.
                                postalAddress2.Country = GetCountryShort();
                                bank2.Country = GetCountryShort();
                                bank2.PostalAddress = postalAddress2;
                                bankAddress2.PostChequeAccountNumber = ((Control)(object)mFrame.PCCodeEdit).Text;
                                bankAddress2.BankOfBankAddress = bank2;
                                openItemData.BankAddress = bankAddress2;
                            }
                        }
                        else if (selectedIndex == 1)
                        {
                            EsrPayment esrPayment2 = new EsrPayment();
                            esrPayment2.ESRNumber = ((Control)(object)mFrame.ESRNumberEdit).Text;
                            esrPayment2.UserNumber = ((Control)(object)mFrame.UserNumberEdit).Text;
                            supplierSpecificData.EsrPayment = esrPayment2;
                            openItemData.BankAddress = (BankAddress)null;
                        }
                        else
                        {
                            openItemData.BankAddress = mBankAddressStringList.GetObject(ref selectedIndex);
                        }
                    }
                    else
                    {
                        // Outside ESR jurisdictions, index 0 is the empty choice and clears both
                        // the bank address and any ESR payment.
                        if (selectedIndex > 0)
                        {
                            openItemData.BankAddress = mBankAddressStringList.GetObject(ref selectedIndex);
                        }
                        else
                        {
                            openItemData.BankAddress = (BankAddress)null;
                            supplierSpecificData.EsrPayment = (EsrPayment)null;
                        }
                    }
                    // The OCR-B string is read from the ESR input dialog on every save, not only
                    // when an ESR payment was chosen. It is disposed as soon as it has been handed
                    // to the open item.
                    VString ocrBString = null;
                    GetInputESRDialog().GetOcrBString(ref ocrBString);
                    using (ocrBString)
                    {
                        personalAccountEntryOpenItem.SetOcrBString(ocrBString);
                    }
                    // Order matters: the supplier data and first open item go onto the open item
                    // before it is set on the entry, and the entry is set back on the business
                    // object last. Without the final set, the edits stay only on the local wrapper
                    // copies.
                    personalAccountEntryOpenItem.SetSupplierSpecificData(supplierSpecificData);
                    personalAccountEntryOpenItem.SetFirstOpenItem(openItemData);
                    personalAccountEntry.SetPersonalAccountEntryOpenItem(personalAccountEntryOpenItem);
                    mBo.SetPersonalAccountEntry(personalAccountEntry);
                }
            }
        }

        /// <summary>
        /// Shows the stored JPK VAT data in the check boxes. Without stored data every box is
        /// cleared, so values left from a previous entry do not carry over.
        /// </summary>
        private void FillJPKVAT()
        {
            if (mBo.HasJPKVAT())
            {
                JPKVAT jPKVAT = mBo.GetJPKVAT();
                // Only one document-type box can end up checked, since each is compared with the
                // single stored enum value.
                DocumentTypeJPKVATEnum documentTypeJPKVAT = jPKVAT.DocumentTypeJPKVAT;
                ((CheckBox)(object)mFrame.WEWCheckBox).Checked = documentTypeJPKVAT == DocumentTypeJPKVATEnum.DocumentTypeJPKVATEnum_WEW;
                ((CheckBox)(object)mFrame.ROCheckBox).Checked = documentTypeJPKVAT == DocumentTypeJPKVATEnum.DocumentTypeJPKVATEnum_RO;
                ((CheckBox)(object)mFrame.FPCheckBox).Checked = documentTypeJPKVAT == DocumentTypeJPKVATEnum.DocumentTypeJPKVATEnum_FP;
                ((CheckBox)(object)mFrame.MKCheckBox).Checked = documentTypeJPKVAT == DocumentTypeJPKVATEnum.DocumentTypeJPKVATEnum_MK;
                ((CheckBox)(object)mFrame.VATRRCheckBox).Checked = documentTypeJPKVAT == DocumentTypeJPKVATEnum.DocumentTypeJPKVATEnum_VATRR;
                GTU gTU = jPKVAT.GTU;
                ((CheckBox)(object)mFrame.GTU01CheckBox).Checked = gTU.IsGtu01;
                ((CheckBox)(object)mFrame.GTU02CheckBox).Checked = gTU.IsGtu02;
                ((CheckBox)(object)mFrame.GTU03CheckBox).Checked = gTU.IsGtu03;
                ((CheckBox)(object)mFrame.GTU04CheckBox).Checked = gTU.IsGtu04;
                ((CheckBox)(object)mFrame.GTU05CheckBox).Checked = gTU.IsGtu05;
                ((CheckBox)(object)mFrame.GTU06CheckBox).Checked = gTU.IsGtu06;
                ((CheckBox)(object)mFrame.GTU07CheckBox).Checked = gTU.IsGtu07;
                ((CheckBox)(object)mFrame.GTU08CheckBox).Checked = gTU.IsGtu08;
                ((CheckBox)(object)mFrame.GTU09CheckBox).Checked = gTU.IsGtu09;
                ((CheckBox)(object)mFrame.GTU10CheckBox).Checked = gTU.IsGtu10;
                ((CheckBox)(object)mFrame.GTU11CheckBox).Checked = gTU.IsGtu11;
                ((CheckBox)(object)mFrame.GTU12CheckBox).Checked = gTU.IsGtu12;
                ((CheckBox)(object)mFrame.GTU13CheckBox).Checked = gTU.IsGtu13;
                ((CheckBox)(object)mFrame.TaxcorrectionCheckBox).Checked = jPKVAT.IsTaxCorrection;
                IndicatorsJPKVAT indicatorsJPKVAT = jPKVAT.IndicatorsJPKVAT;
                ((CheckBox)(object)mFrame.SWCheckBox).Checked = indicatorsJPKVAT.IsSW;
                ((CheckBox)(object)mFrame.EECheckBox).Checked = indicatorsJPKVAT.IsEE;
                ((CheckBox)(object)mFrame.WstoeeCheckBox).Checked = indicatorsJPKVAT.IsWstoee;
                ((CheckBox)(object)mFrame.TPCheckBox).Checked = indicatorsJPKVAT.IsTP;
                ((CheckBox)(object)mFrame.TTWNTCheckBox).Checked = indicatorsJPKVAT.IsTTWNT;
                ((CheckBox)(object)mFrame.TTDCheckBox).Checked = indicatorsJPKVAT.IsTTD;
                ((CheckBox)(object)mFrame.MRTCheckBox).Checked = indicatorsJPKVAT.IsMRT;
                ((CheckBox)(object)mFrame.MRUZCheckBox).Checked = indicatorsJPKVAT.IsMRUZ;
                ((CheckBox)(object)mFrame.I42CheckBox).Checked = indicatorsJPKVAT.IsI42;
                ((CheckBox)(object)mFrame.I63CheckBox).Checked = indicatorsJPKVAT.IsI63;
                ((CheckBox)(object)mFrame.BSPVCheckBox).Checked = indicatorsJPKVAT.IsBSPV;
                ((CheckBox)(object)mFrame.BSPVDostavaCheckBox).Checked = indicatorsJPKVAT.IsBSPVDostava;
                ((CheckBox)(object)mFrame.BMPVProvicjaCheckBox).Checked = indicatorsJPKVAT.IsBMPVProvicja;
                ((CheckBox)(object)mFrame.MPPCheckBox).Checked = indicatorsJPKVAT.IsMPP;
                ((CheckBox)(object)mFrame.IedCheckBox).Checked = indicatorsJPKVAT.IsIed;
            }
            else
            {
                ((CheckBox)(object)mFrame.WEWCheckBox).Checked = false;
                ((CheckBox)(object)mFrame.ROCheckBox).Checked = false;
                ((CheckBox)(object)mFrame.FPCheckBox).Checked = false;
                ((CheckBox)(object)mFrame.MKCheckBox).Checked = false;
                ((CheckBox)(object)mFrame.VATRRCheckBox).Checked = false;

                ((CheckBox)(object)mFrame.GTU01CheckBox).Checked = false;
                ((CheckBox)(object)mFrame.GTU02CheckBox).Checked = false;
                ((CheckBox)(object)mFrame.GTU03CheckBox).Checked = false;
                ((CheckBox)(object)mFrame.GTU04CheckBox).Checked = false;
                ((CheckBox)(object)mFrame.GTU05CheckBox).Checked = false;
                ((CheckBox)(object)mFrame.GTU06CheckBox).Checked = false;
                ((CheckBox)(object)mFrame.GTU07CheckBox).Checked = false;
                ((CheckBox)(object)mFrame.GTU08CheckBox).Checked = false;
                ((CheckBox)(object)mFrame.GTU09CheckBox).Checked = false;
                ((CheckBox)(object)mFrame.GTU10CheckBox).Checked = false;
                ((CheckBox)(object)mFrame.GTU11CheckBox).Checked = false;
                ((CheckBox)(object)mFrame.GTU12CheckBox).Checked = false;
                ((CheckBox)(object)mFrame.GTU13CheckBox).Checked = false;
                ((CheckBox)(object)mFrame.TaxcorrectionCheckBox).Checked = false;

                ((CheckBox)(object)mFrame.SWCheckBox).Checked = false;
                ((CheckBox)(object)mFrame.EECheckBox).Checked = false;
                ((CheckBox)(object)mFrame.WstoeeCheckBox).Checked = false;
                ((CheckBox)(object)mFrame.TPCheckBox).Checked = false;
                ((CheckBox)(object)mFrame.TTWNTCheckBox).Checked = false;
                ((CheckBox)(object)mFrame.TTDCheckBox).Checked = false;
                ((CheckBox)(object)mFrame.MRTCheckBox).Checked = false;
                ((CheckBox)(object)mFrame.MRUZCheckBox).Checked = false;
                ((CheckBox)(object)mFrame.I42CheckBox).Checked = false;
                ((CheckBox)(object)mFrame.I63CheckBox).Checked = false;
                ((CheckBox)(object)mFrame.BSPVCheckBox).Checked = false;
                ((CheckBox)(object)mFrame.BSPVDostavaCheckBox).Checked = false;
                ((CheckBox)(object)mFrame.BMPVProvicjaCheckBox).Checked = false;
                ((CheckBox)(object)mFrame.MPPCheckBox).Checked = false;
                ((CheckBox)(object)mFrame.MPPCheckBox).Checked = false;
                ((CheckBox)(object)mFrame.IedCheckBox).Checked = false;
            }
        }

        /// <summary>
        /// Builds the JPK VAT data from the check boxes and stores it on the business object. For
        /// recurring entries, or jurisdictions that do not use JPK VAT, any stored JPK VAT data is
        /// cleared instead.
        /// </summary>
        private void RetrieveJPKVAT()
        {
            JPKVAT jpkvat = null;
            GTU gTU = null;
            IndicatorsJPKVAT indicatorsJPKVAT = null;

            if (!mIsRecurring && mStateHelper.GetJurisdiction().UsesJPKVAT)
            {
                jpkvat = new JPKVAT();

                // The document type is a single value, so if several type boxes are checked the
                // first one in this order wins: WEW, RO, FP, MK, VATRR.
                if (((CheckBox)(object)mFrame.WEWCheckBox).Checked)
                {
                    jpkvat.DocumentTypeJPKVAT = DocumentTypeJPKVATEnum.DocumentTypeJPKVATEnum_WEW;
                }
                else if (((CheckBox)(object)mFrame.ROCheckBox).Checked)
                {
                    jpkvat.DocumentTypeJPKVAT = DocumentTypeJPKVATEnum.DocumentTypeJPKVATEnum_RO;
                }
                else if (((CheckBox)(object)mFrame.FPCheckBox).Checked)
                {
                    jpkvat.DocumentTypeJPKVAT = DocumentTypeJPKVATEnum.DocumentTypeJPKVATEnum_FP;
                }
                else if (((CheckBox)(object)mFrame.MKCheckBox).Checked)
                {
                    jpkvat.DocumentTypeJPKVAT = DocumentTypeJPKVATEnum.DocumentTypeJPKVATEnum_MK;
                }
                else if (((CheckBox)(object)mFrame.VATRRCheckBox).Checked)
                {
                    jpkvat.DocumentTypeJPKVAT = DocumentTypeJPKVATEnum.DocumentTypeJPKVATEnum_VATRR;
                }
                else
                {
                    // With no type box checked, the enum default is stored. This is the same value
                    // FillJPKVAT reads back as all type boxes unchecked, as long as the default
                    // differs from the five listed types.
                    jpkvat.DocumentTypeJPKVAT = default(DocumentTypeJPKVATEnum);
                }

                // The GTU and indicator objects are always created and filled, even when every box
                // is unchecked, so a saved JPK VAT record never lacks them.
                gTU = new GTU();
                gTU.IsGtu01 = ((CheckBox)(object)mFrame.GTU01CheckBox).Checked;
                gTU.IsGtu02 = ((CheckBox)(object)mFrame.GTU02CheckBox).Checked;
                gTU.IsGtu03 = ((CheckBox)(object)mFrame.GTU03CheckBox).Checked;
                gTU.IsGtu04 = ((CheckBox)(object)mFrame.GTU04CheckBox).Checked;
                gTU.IsGtu05 = ((CheckBox)(object)mFrame.GTU05CheckBox).Checked;
                gTU.IsGtu06 = ((CheckBox)(object)mFrame.GTU06CheckBox).Checked;
                gTU.IsGtu07 = ((CheckBox)(object)mFrame.GTU07CheckBox).Checked;
                gTU.IsGtu08 = ((CheckBox)(object)mFrame.GTU08CheckBox).Checked;
                gTU.IsGtu09 = ((CheckBox)(object)mFrame.GTU09CheckBox).Checked;
                gTU.IsGtu10 = ((CheckBox)(object)mFrame.GTU10CheckBox).Checked;
                gTU.IsGtu11 = ((CheckBox)(object)mFrame.GTU11CheckBox).Checked;
                gTU.IsGtu12 = ((CheckBox)(object)mFrame.GTU12CheckBox).Checked;
                gTU.IsGtu13 = ((CheckBox)(object)mFrame.GTU13CheckBox).Checked;

                jpkvat.GTU = gTU;

                jpkvat.IsTaxCorrection = ((CheckBox)(object)mFrame.TaxcorrectionCheckBox).Checked;

                indicatorsJPKVAT = new IndicatorsJPKVAT();
                indicatorsJPKVAT.IsSW = ((CheckBox)(object)mFrame.SWCheckBox).Checked;
                indicatorsJPKVAT.IsEE = ((CheckBox)(object)mFrame.EECheckBox).Checked;
                indicatorsJPKVAT.IsWstoee = ((CheckBox)(object)mFrame.WstoeeCheckBox).Checked;
                indicatorsJPKVAT.IsTP = ((CheckBox)(object)mFrame.TPCheckBox).Checked;
                indicatorsJPKVAT.IsTTWNT = ((CheckBox)(object)mFrame.TTWNTCheckBox).Checked;
                indicatorsJPKVAT.IsTTD = ((CheckBox)(object)mFrame.TTDCheckBox).Checked;
                indicatorsJPKVAT.IsMRT = ((CheckBox)(object)mFrame.MRTCheckBox).Checked;
                indicatorsJPKVAT.IsMRUZ = ((CheckBox)(object)mFrame.MRUZCheckBox).Checked;
                indicatorsJPKVAT.IsI42 = ((CheckBox)(object)mFrame.I42CheckBox).Checked;
                indicatorsJPKVAT.IsI63 = ((CheckBox)(object)mFrame.I63CheckBox).Checked;
                indicatorsJPKVAT.IsBSPV = ((CheckBox)(object)mFrame.BSPVCheckBox).Checked;
                indicatorsJPKVAT.IsBSPVDostava = ((CheckBox)(object)mFrame.BSPVDostavaCheckBox).Checked;
                indicatorsJPKVAT.IsBMPVProvicja = ((CheckBox)(object)mFrame.BMPVProvicjaCheckBox).Checked;
                indicatorsJPKVAT.IsMPP = ((CheckBox)(object)mFrame.MPPCheckBox).Checked;
                indicatorsJPKVAT.IsIed = ((CheckBox)(object)mFrame.IedCheckBox).Checked;

                jpkvat.IndicatorsJPKVAT = indicatorsJPKVAT;

                // This replaces the whole stored JPK VAT record, so any field not set above is
                // saved with its default.
                mBo.SetJPKVAT(jpkvat);
            }
            else
            {
                mBo.ClearJPKVAT();
            }
        }
    }
}
