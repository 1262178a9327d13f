/*
 * Manages the tax, totals and payment-specific parts of the invoice or credit-note detail state,
 * moving data between the frame controls and the business object mBo. InitializeTax builds or
 * refreshes the main and split tax code lists from the tax type combo, the tax date and the
 * jurisdiction and reverse-charge settings. It then passes the split list to mSplitState and
 * rebinds the tax code combo, restoring the earlier selection where it can. UpdateSums copies the
 * debit, credit and out-of-balance sums from mSplitState into the sum panel. The Fill methods load
 * bank, ESR, withholding and dunning fields from the personal account entry's open item, and
 * RetrieveCustomerSpecificData writes the customer fields back through
 * mBo.SetPersonalAccountEntry.
 */
using System;
using System.Collections.Generic;
using VarCom10;
using BaseWrapper;
using FrameworkWrapper;
using PersonalAccWrapper;
using VPersonalAccStringLists;
using Nomledger;
using NomledgerComponents;
using NomledgerHelpers;
using NomledgerWrapper;
using NomledgerStringLists;
using VNLAccountOpenItem;

namespace VInvoiceOrCreditNoteTransaction
{
   public partial class InvoiceOrCreditNoteTransactionDetailState : BaseTransactionDetailState<InvoiceOrCreditNoteTransaction, SumTotals, InvoiceOrCreditNoteTransactionWithBatchTotals>, DataChangedListenerInterface<int>, IForeignAmountRateBaseAmountInvoiceOrCreditNoteDetailState
   {
      //-------------------------------------------------------------------------------------------------------
      private void InitializeTax ()
      {
        Boolean lbWithEcPurchase;
        // The current selection is read before any list is rebuilt so the same code can be
        // selected again afterwards; it stays " " when there is no list yet or nothing is
        // selected.
        String lsActualTaxCode = null;
        
        FinancialYear loFinancialYear = null;
        Guard loGuard = null;
        List<NominalLedgerEntry> loNominalLedgerEntryList = null;
        loGuard = null;
        
        lsActualTaxCode = " ";

        if (mTaxCodeStringList != null)
        {
           int liIndex = mFrame.TaxCodeComboBox.SelectedIndex;
           if (liIndex >= 0)
           {
              lsActualTaxCode = mTaxCodeStringList.GetString (ref liIndex);
           }
        }

        VDate loTaxDate;
        // The tax date is copied into its own VDate, which the outer finally disposes on every
        // path, including exceptions.
        loTaxDate = new VDate (mFrame.TaxDateField.GetVDate ());
        
        

        try
        {

          if (mTaxCodeStringList == null)
          {
            // First call: the list is built for input tax when tax type index 0 is selected,
            // together with the receivable flag, tax date, company and ledger IDs.
            mTaxCodeStringList = new InvoiceTaxCodeWithAccountStringList (mFrame.TaxTypeComboBox.SelectedIndex == 0, IsInvoiceReceivable (), loTaxDate , mStateHelper .GetCompanyShort ().ObjectID, mStateHelper.GetFinanceSetup().GetLedger().GetObjectID(), true);
          }
          else
          {
            // The list is rebuilt only when its input/output setting no longer matches the tax
            // type combo: an input-tax list with index 1 (output) selected, or an output-tax list
            // with index 0 (input) selected, counts as a mismatch. If they match, only the tax date is
            // moved forward.
            if (mTaxCodeStringList.IsInputTax () == (mFrame.TaxTypeComboBox.SelectedIndex == 1))
            {
              // On a mismatch both lists are dropped and the remembered code is reset, so no code
              // of the old tax type is searched for in the new list; the split list is left null
              // so it is rebuilt from the new main list further down.
              if (mTaxCodeStringList != null)
              {
                mTaxCodeStringList.Dispose ();
                mTaxCodeStringList = null;
              }
              if (mSplitTaxCodeStringList != null)
              {
                mSplitTaxCodeStringList.Dispose ();
              }
              mSplitTaxCodeStringList = null;
              lsActualTaxCode = " ";
              mTaxCodeStringList = new InvoiceTaxCodeWithAccountStringList (mFrame.TaxTypeComboBox.SelectedIndex == 0, IsInvoiceReceivable (), loTaxDate , mStateHelper .GetCompanyShort ().ObjectID, mStateHelper.GetFinanceSetup().GetLedger().GetObjectID(), true);
            }
            else
            {
              mTaxCodeStringList.SetTaxDate (loTaxDate);
            }
          }
          
          // EC purchase entries are offered if the jurisdiction always requires them. Under the
          // reverse-charge method they are offered when no reverse-charge start year is set, or
          // when the selected financial year is that year or later. In every other case they are
          // not offered.
          lbWithEcPurchase = false;

          if (mStateHelper.GetJurisdiction().AllwaysHaveAdditionalTaxEntryForECPurchase)
          {
            //do not need to check anything else
            lbWithEcPurchase = true;
          }
          else if (mStateHelper.GetFinanceSetup().IsReverseChargeMethod())
          {
            if (mStateHelper.GetFinanceSetup().HasReverseChargeFinancialYear())
            {
              // The financial year is filled by the frame's transaction-date panel and disposed
              // here once the comparison is done.
              GetSelectedFinancialYear (ref loFinancialYear);
              try
              {
                if (loFinancialYear.AfterOrEqual(mStateHelper.GetFinanceSetup().GetReverseChargeFinancialYear()))
                {
                  lbWithEcPurchase = true;
                }
              }
              finally
              {
                loFinancialYear.Dispose ();
              }
            }
            else
            {
              lbWithEcPurchase = true;
            }
          }

          mTaxCodeStringList.SetWithECPurchase (lbWithEcPurchase);
          mTaxCodeStringList.SetWithECSale (mWithEcSale);
          mTaxCodeStringList.SetWithManual (true);
          // Use tax is left out of the main list only for jurisdictions with multiple tax codes
          // when the document is not a sales invoice; the split list allows it in every case.
          if (mStateHelper.GetJurisdiction().UsesMultipleTaxCodes && !mImpl .IsSalesInvoice () )
          {
            mTaxCodeStringList.SetWithUseTax(false);
          }
          else
          {
            mTaxCodeStringList.SetWithUseTax(true);
          }
          
          // Rates already used by the document's nominal ledger tax entries are added to both
          // lists; the entry vector is released only after both lists have read it.
          loNominalLedgerEntryList = mBo.GetNominalLedgerTaxEntries();
          TaxCodeWithAccountHelper.AddUsedTaxRates(mTaxCodeStringList, loNominalLedgerEntryList);

          if (mSplitTaxCodeStringList == null)
          {
            // The split list is copied from the fully configured main list on first use and only
            // has its date moved on later calls. It always allows EC purchase, whatever
            // lbWithEcPurchase is.
            mSplitTaxCodeStringList = new InvoiceTaxCodeWithAccountStringList(mTaxCodeStringList);
            mSplitTaxCodeStringList.SetWithUseTax(true);
          }
          else
          {
            mSplitTaxCodeStringList.SetTaxDate (loTaxDate);
          }
          
          mSplitTaxCodeStringList.SetWithECPurchase (true);
          mSplitTaxCodeStringList.SetWithECSale (mWithEcSale);
          mSplitTaxCodeStringList.SetWithManual (true);
          TaxCodeWithAccountHelper.AddUsedTaxRates(mSplitTaxCodeStringList, loNominalLedgerEntryList);
          NetHelpers.delVec (ref loNominalLedgerEntryList);
          
          mSplitState.SetValidTaxCodeWithAccountStringList (mSplitTaxCodeStringList);

          // The combo's items and index are set inside a Guard built on mDocumentController, which
          // is disposed in finally even if setting the index throws.
          loGuard = new Guard (mDocumentController);

          try
          {
            mFrame.TaxCodeComboBox.VItems = mTaxCodeStringList;
            
            try
            {
              // GetIndex throws VException when the remembered code is not in the new list. The
              // fallback selects index 0 and reports the change through mImpl.FixTaxCodeChanged.
              // The message is shown only while the document controller is not in an update.
              mFrame.TaxCodeComboBox.SelectedIndex = mTaxCodeStringList.GetIndex (lsActualTaxCode);
            }
            catch (VException)
            {
              if (!mDocumentController.IsInUpdate())
              {
                TVMessageDialog.MessageDlg(mStringList.Strings[0], System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxButtons.OK);
              }
              mFrame.TaxCodeComboBox.SelectedIndex = 0;
              mImpl.FixTaxCodeChanged ();
            }
            // The description is refreshed on both paths, whether the old code was restored or
            // replaced by index 0.
            UpdateTaxCodeDescription ();
          }
          finally
          {
            loGuard.Dispose ();
          }
        }
        finally
        {
          // This disposes of the copy made from the tax date field.
          loTaxDate.Dispose ();
        }
      }
      
      /// <summary>
      /// The year is returned through the caller's ref, and the caller disposes it, as
      /// InitializeTax does.
      /// </summary>
      private void GetSelectedFinancialYear (ref FinancialYear toFinancialYear)
      {
        mFrame.VTransactionDateFinancialYearPanel1.GetFinancialYear (ref toFinancialYear);
      }
      
      private TermOfPayment GetSelectedTermOfPayment ()
      {
        return mFrame.TermOfPaymentField1.GetTermOfPayment();
      }
      
      /// <summary>
      /// Returns false when no term of payment is set or when the one set reports IsNew.
      /// </summary>
      private Boolean IsTermOfPaymentSelected ()
      {
        TermOfPayment loTermOfPayment = null;
        
        loTermOfPayment = GetSelectedTermOfPayment ();
    
        return loTermOfPayment != null && !loTermOfPayment.IsNew();
      }
      
      private void EnableAddressView (Boolean enable)
      {
        mFrame.VCustSuppAddressPanel1.Enabled = enable;
      }
      
      /// <summary>
      /// Tax type can be edited only if enable is true, the transaction type index is neither 2 nor
      /// 3, and the jurisdiction does not use multiple tax codes; for example, enable true with
      /// index 2 still disables it.
      /// </summary>
      private void EnableTaxType (Boolean enable)
      {
        int liTransactionType = mFrame.TransactionTypeComboBox.SelectedIndex;
        mFrame.TaxTypeComboBox.Enabled =
          enable && liTransactionType != 3 && liTransactionType != 2 && !mStateHelper.GetJurisdiction().UsesMultipleTaxCodes;
      }
      
      /// <summary>
      /// Receivable invoices toggle the bank combo and direct-debit details filled by
      /// FillCustomerSpecificData. Other documents toggle Bank1 and the payment details filled by
      /// FillSupplierSpecificData.
      /// </summary>
      private void EnablePaymentTypeSpecificView (Boolean enable)
      {
        if (IsInvoiceReceivable())
        {
          mFrame.BankComboBox.Enabled = enable;
          mFrame.DetailForDirectDebitEdit.Enabled = enable;
        }
        else
        {
          mFrame.Bank1ComboBox.Enabled = enable;
          mFrame.DetailsForPaymentEdit.Enabled = enable;
        }
      }
      
      private void InitializeFrame ()
      {
        // The frame receives this state before the split state sets up its own frame and grid
        // header.
        mFrame.SetState (this);
        mSplitState.InitializeFrame();
        this.mSplitState.ProcessGridHeader(true);
      }
      
      
      private void UpdateSums()
      {
        SumTotals loSumTotals = null;
        loSumTotals = null;
        
        try
        {
          // Without a split state loSumTotals stays null, and the sum panel is still given a
          // TransactionSumData built with null totals.
          if (mSplitState != null)
          {
            loSumTotals = new SumTotals();
            // One local is reused for the three sums. Each result is disposed and reset to null in
            // its finally, so every Get call starts from null.
            VFixed loAmount = null;
            
            mSplitState.GetDebitSum(ref loAmount);
            
            try 
            { 
              loSumTotals.mDebitSum.op_Assign (loAmount);
            } 
            finally 
            { 
              if (loAmount != null) 
              { 
                loAmount.Dispose ();
                loAmount = null;
              }
            } 
            
            mSplitState.GetCreditSum(ref loAmount);
            
            try 
            { 
              loSumTotals.mCreditSum.op_Assign(loAmount);
            } 
            finally 
            { 
              if (loAmount != null) 
              { 
                loAmount.Dispose ();
                loAmount = null;
              }
            } 
            
            mSplitState.GetOutOfBalance(ref loAmount);
            
            try 
            { 
              loSumTotals.mOutOfBalanceSum.op_Assign(loAmount);
            } 
            finally 
            { 
              if (loAmount != null) 
              { 
                loAmount.Dispose ();
                loAmount = null;
              }
            } 
            
            // The currency is a new VCurrency built from the selected currency, so the totals
            // dispose their own object.
            loSumTotals.mCurrency = new VCurrency (GetSelectedCurrency ());
          }
          
          TransactionSumData loData = new TransactionSumData(loSumTotals, mDataSource.GetSelectedData());
          
          try 
          { 
            mFrame.VTransactionSumPanel1.SetTransactionSumData(loData, true);
          } 
          finally 
          { 
            if (loData != null) 
            { 
              loData.Dispose ();
            }
          } 
        }
        catch (VException)
        {
        }

        // The totals are disposed after the try, so a swallowed VException does not skip the
        // cleanup.
        if (loSumTotals != null)
        {
          loSumTotals.Dispose ();
        }
      }
      
      private void FillCustomerSpecificData (PersonalAccWrapper.personalacc.CustomerSpecificData data)
      {
        PersonalAccountEntryOpenItem loPersonalAccountEntryOpenItem;
        PersonalAccountEntry loPersonalAccountEntry = null;
        
        loPersonalAccountEntryOpenItem = null;
        OpenItemData loOpenItemData = null;
        PersonalAccountAddress loPersonalAccountAddress;
        Guard loGuard = null;
        loPersonalAccountAddress = null;
        
        // The entry read from mBo is wrapped in a local object that the outer finally disposes.
        loPersonalAccountEntry = new PersonalAccountEntry(mBo .GetPersonalAccountEntry ());

        try
        {
          mFrame.WithholdReminderToDateDateField.SetDate(data.WithholdReminderToDate);
          
          // Index 0 is kept when there is no open item, no bank address, or the address is not in
          // mBankAddressStringList (GetIndex throws VException).
          Int32 liBankIndex = 0;
          if (loPersonalAccountEntry.HasPersonalAccountEntryOpenItem())
          {
            loPersonalAccountEntryOpenItem = new PersonalAccountEntryOpenItem(loPersonalAccountEntry.GetPersonalAccountEntryOpenItem());
            try
            {
              loOpenItemData = new OpenItemData (loPersonalAccountEntryOpenItem.GetFirstOpenItem ());
              mFrame.WithholdDirectDebitToDateDateField.SetDate(loPersonalAccountEntryOpenItem.GetWithholdToDate());
              mFrame.DetailForDirectDebitEdit.Text = loPersonalAccountEntryOpenItem.GetDetails().ToString();
              mFrame.ExcludeCentralizedPaymentCheckBox.Checked = loPersonalAccountEntryOpenItem.GetExcludeFromCentralizedPayment();
              if (loOpenItemData.HasBankAddress)
              {
                FillBankData(loOpenItemData.BankAddress);
                try
                {
                  liBankIndex = mBankAddressStringList.GetIndex(loOpenItemData.BankAddress);
                }
                catch (VException)
                {
                }
              }
              else
              {
                // Without a stored bank address the bank fields are filled from an empty
                // BankAddress.
                FillBankData(new BankAddress());
              }
            }
            finally
            {
              loPersonalAccountEntryOpenItem.Dispose ();
            }
          }

          loGuard = new Guard (mDocumentController);

          try
          {
            if (mFrame.BankComboBox.Items.Count > 0)
            {
              mFrame.BankComboBox.SelectedIndex = liBankIndex;
            }
          }
          finally
          {
            loGuard.Dispose ();
          }

          loPersonalAccountAddress = new PersonalAccountAddress();
          // The dunning panel receives an empty address unless the customer data has one, and
          // DunningAddressChanged then runs in both cases.
          if (data.HasDunningAddress)
          {
            loPersonalAccountAddress = new PersonalAccountAddress (data.DunningAddress);
          }
          
          mFrame.DunningCustSuppAddressPanel.SetPersonalAccountAddress(loPersonalAccountAddress);
          DunningAddressChanged();
        }
        finally
        {
          loPersonalAccountEntry.Dispose ();
        }
      }

      private void FillSupplierSpecificData (PersonalAccWrapper.personalacc.SupplierSpecificData data)
      {
        PersonalAccountEntryOpenItem loPersonalAccountEntryOpenItem;
        PersonalAccountEntry loPersonalAccountEntry = null;
        
        loPersonalAccountEntryOpenItem = null;
        Int32 liBankIndex;
        OpenItemData loOpenItemData = null;
        EsrPayment loEsrPayment = null;
        Guard loGuard = null;
        loGuard = null;

        // As in the customer path, the entry is wrapped locally and disposed in the outer finally.
        loPersonalAccountEntry = new PersonalAccountEntry(mBo .GetPersonalAccountEntry ());

        try
        {
          mFrame.ForcedCheckBox.Checked = data.ForcedPayment;

          liBankIndex = 0;
          BankAddress loBankAddress = new BankAddress();
          // The bank fields are first filled from an empty address, so they stay blank unless the
          // open item supplies one.
          FillBankData(loBankAddress);

          if (loPersonalAccountEntry.HasPersonalAccountEntryOpenItem())
          {
            loPersonalAccountEntryOpenItem = new PersonalAccountEntryOpenItem(loPersonalAccountEntry.GetPersonalAccountEntryOpenItem());
            try
            {
              loOpenItemData = new OpenItemData (loPersonalAccountEntryOpenItem.GetFirstOpenItem ());
              mFrame.WithholdPaymentDateField.SetDate(loPersonalAccountEntryOpenItem.GetWithholdToDate());
              mFrame.DetailsForPaymentEdit.Text = loPersonalAccountEntryOpenItem.GetDetails().ToString();
              mFrame.ExcludeCentralizedPayment1CheckBox.Checked = loPersonalAccountEntryOpenItem.GetExcludeFromCentralizedPayment();
              GetInputESRDialog().SetOcrBString (loPersonalAccountEntryOpenItem.GetOcrBString());
              if (loOpenItemData.HasBankAddress)
              {
                FillBankData(loOpenItemData.BankAddress);
                try
                {
                  // Unlike the customer path, a null bank address list is tolerated here and
                  // leaves the index at 0.
                  if (mBankAddressStringList != null)
                  {
                    liBankIndex = mBankAddressStringList.GetIndex (loOpenItemData.BankAddress);
                  }
                }
                catch (VException)
                {
                }
              }
            }
            finally
            {
              loPersonalAccountEntryOpenItem.Dispose ();
            }
          }

          // An ESR payment overrides whatever bank was found: the bank fields are emptied again
          // and index 1 is forced. For example, a bank address found at index 3 is replaced by
          // index 1 with blank bank fields.
          if (data.HasEsrPayment)
          {
            loBankAddress = new BankAddress();
            FillBankData(loBankAddress);
            loEsrPayment = data.EsrPayment;
            mFrame.ESRNumberEdit.Text = loEsrPayment.ESRNumber;
            mFrame.UserNumberEdit.Text = loEsrPayment.UserNumber;
            liBankIndex = 1;
          }
          else
          {
            // Without ESR data both ESR edits are cleared and mImpl resets its ESR backup fields.
            mFrame.ESRNumberEdit.Text = "";
            mFrame.UserNumberEdit.Text = "";
            mImpl.ResetESRBackupFields();
          }

          loGuard = new Guard (mDocumentController);

          try
          {
            // Selection is skipped when the combo is empty.
            if (mFrame.Bank1ComboBox.Items.Count > 0)
            {
              mFrame.Bank1ComboBox.SelectedIndex = liBankIndex;
            }

            // The ESR view is shown only when the jurisdiction uses ESR and index 1 is selected,
            // which happens after an ESR payment or when the found bank sits at index 1.
            mImpl.EnableESRView (mStateHelper.GetJurisdiction().UsesESR && liBankIndex == 1);
          }
          finally
          {
            loGuard.Dispose ();
          }
        }
        finally
        {
          loPersonalAccountEntry.Dispose ();
        }
      }

      // Retrieves all data specific to the payment type.
      // (authorization of withholding for direct debit and details for payment)
      // Stores the retrieved data through the business object (Transaction).
      private void RetrieveCustomerSpecificData()
      {
        Bank loBank;
        PersonalAccountEntryOpenItem loPersonalAccountEntryOpenItem;
        BankAddress loBankAddress;
        OpenItemData loOpenItemData;
        PersonalAccountEntry loPersonalAccountEntry = null;
        loPersonalAccountEntryOpenItem = null;
        loOpenItemData = null;
        PersonalAccWrapper.personalacc.CustomerSpecificData loData = null;
        loBankAddress = null;
        loBank = null;
        PostalAddress loPostalAddress = null;
        PersonalAccountAddress loPersonalAccountAddress = null;
        
        loPersonalAccountEntry = new PersonalAccountEntry(mBo .GetPersonalAccountEntry ());

        try
        {
          // The working open item starts as a new empty one. When the entry has an open item, it
          // is assigned from it and its first open-item data is used; otherwise the open-item data
          // and customer data stay empty defaults.
          loPersonalAccountEntryOpenItem = new PersonalAccountEntryOpenItem(new PersonalAccountEntryOpenItem());

          try
          {
            loOpenItemData = new OpenItemData();

            if (loPersonalAccountEntry.HasPersonalAccountEntryOpenItem())
            {
              loPersonalAccountEntryOpenItem.Assign(loPersonalAccountEntry.GetPersonalAccountEntryOpenItem());
              loOpenItemData = new OpenItemData(loPersonalAccountEntryOpenItem.GetFirstOpenItem());
            }

            loData = new PersonalAccWrapper.personalacc.CustomerSpecificData();

            if (loPersonalAccountEntryOpenItem.HasCustomerSpecificData())
            {
              loData = new PersonalAccWrapper.personalacc.CustomerSpecificData(loPersonalAccountEntryOpenItem.GetCustomerSpecificData ());
            }

            loPersonalAccountEntryOpenItem.SetWithholdToDate(mFrame.WithholdDirectDebitToDateDateField.GetVDate());
            loOpenItemData.Details = mFrame.DetailForDirectDebitEdit.Text;
            loPersonalAccountEntryOpenItem.SetExcludeFromCentralizedPayment(mFrame.ExcludeCentralizedPaymentCheckBox.Checked);
            // The reminder date field's VDate is converted to DateTime for the customer data.
            loData.WithholdReminderToDate = mFrame.WithholdReminderToDateDateField.GetVDate().ToDateTime();

            // For a one-off account the bank address is built from the frame's edit fields. It
            // starts from the stored bank address, bank and postal address when there is one, so
            // their fields not set here keep their stored values.
            if (mPersonalAccountShort .IsOneOffAccount())
            {
              loBankAddress = new BankAddress();
              loBank = new Bank();
              loPostalAddress = new PostalAddress();

              if (loOpenItemData.HasBankAddress)
              {
                loBankAddress = new BankAddress(loOpenItemData.BankAddress);
                loBank = new Bank(loBankAddress.BankOfBankAddress);
                loPostalAddress = new PostalAddress(loBank.PostalAddress);
              }

              loBankAddress.SepaMandate = mFrame.SepaMandateEdit.Text;
              loBankAddress.SepaMandateDate = mFrame.SepaMandateDateField.GetVDate().ToDateTime();
              loBankAddress.BasicDirectDebit = mFrame.BasicDirectDebitCheckBox.Checked;
              loBankAddress.OneOffDirectDebit = mFrame.OneOffDirectDebitCheckBox.Checked;

              // The postal address and the bank both take the country from GetCountryShort.
              loPostalAddress.Country = GetCountryShort();
              loBank.Country = GetCountryShort();
              loBank.PostalAddress = loPostalAddress;
              loBank.SortingCode = mFrame.BankCodeNumberField1.Text;
              loBank.Name = mFrame.BanknameEdit.Text;
              loBank.Branch = mFrame.BranchVEdit.Text;
              loBank.OtherReference = mFrame.IbanVEdit.Text;
              loBank.Swift = mFrame.SwiftVEdit.Text;
              Int32 liLanguageIndex = mFrame.LanguageComboBox.SelectedIndex;
              // The language object is looked up in mLanguageStringList at the combo's selected
              // index.
              loBank.Language = mLanguageStringList.GetObject(ref liLanguageIndex);
              loBankAddress.BankOfBankAddress = loBank;
              // The account number passes through a VString, which is disposed right after the
              // conversion.
              var loAccountNumberString = new VString(mFrame.AccountNumberEdit.Text);
              try
              {
                loBankAddress.AccountNumber = loAccountNumberString.op_Implicit();
              }
              finally
              {
                loAccountNumberString.Dispose();
              }

              loOpenItemData.BankAddress = loBankAddress;
            }
            else
            {
              // For other accounts the address comes from mBankAddressStringList at the combo
              // index. Index 0 or -1 stores null, so index 2 stores list object 2 and index 0
              // clears the bank address.
              Int32 liBankIndex = mFrame.BankComboBox.SelectedIndex;
              if (liBankIndex > 0)
              {
                loOpenItemData.BankAddress = mBankAddressStringList.GetObject(ref liBankIndex);
              }
              else
              {
                loOpenItemData.BankAddress = null;
              }
            }

            // An empty dunning address is stored as null instead of an empty address.
            loPersonalAccountAddress = mFrame.DunningCustSuppAddressPanel.GetPersonalAccountAddress();
            if (loPersonalAccountAddress.IsEmpty)
            {
              loData.DunningAddress = null;
            }
            else
            {
              loData.DunningAddress = loPersonalAccountAddress;
            }

            // The customer data and open-item data go into the open item, the open item into the
            // entry, and the entry into mBo. The local wrappers are disposed only afterwards, in
            // the finally blocks.
            loPersonalAccountEntryOpenItem.SetCustomerSpecificData(loData);
            loPersonalAccountEntryOpenItem.SetFirstOpenItem(loOpenItemData);
            loPersonalAccountEntry.SetPersonalAccountEntryOpenItem(loPersonalAccountEntryOpenItem);

            mBo.SetPersonalAccountEntry(loPersonalAccountEntry);
          }
          finally
          {
            loPersonalAccountEntryOpenItem.Dispose ();
          }
        }
        finally
        {
          loPersonalAccountEntry.Dispose ();
        }
      }
	}
}
