/*
 * Handles the field-exit, change and action events of the invoice or credit note detail form. Most
 * handlers do nothing while the document controller is in an update. They read the frame's
 * controls and pass the values on to the split state (mSplitState), the business object (mBo) and
 * the implementation helper (mImpl), then recompute VAT, sums, sequence numbers or due dates.
 * Several handlers share state: the credit-note flag, the tax conversion rate, the stored document
 * date and the date-changed flags. Some handlers call others directly. The e-invoice import ends
 * by calling BankComboBoxChange, and a change to down payment types calls TaxTypeComboBoxExit.
 * Accept builds the down payment data from the selected open items and then adds balancing splits.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BaseWrapper;
using FrameworkWrapper;
using NomledgerWrapper;
using NomledgerHelpers;
using NomledgerComponents;
using NomledgerStringLists;
using PersonalAccWrapper;
using VarCom10;
using VNLAccountOpenItem;

namespace VInvoiceOrCreditNoteTransaction
{
  public partial class InvoiceOrCreditNoteTransactionDetailState :
    BaseTransactionDetailState<InvoiceOrCreditNoteTransaction, SumTotals,
      InvoiceOrCreditNoteTransactionWithBatchTotals>, DataChangedListenerInterface<int>, IForeignAmountRateBaseAmountInvoiceOrCreditNoteDetailState
  {
    /// <summary>
    /// Copies the header data of an e-invoice chosen from the archive into the form. If no saved
    /// account is loaded, it first asks for a supplier, searched by the invoice's UStID. Any
    /// VException is shown, and fields already set before the failure keep their new values.
    /// </summary>
    public void EInvoiceActionExecute()
    {
      EInvoice selectedEInvoice = null;
      // The && operator evaluates the dialog first, so the dialog also opens for receivable
      // invoices, but its result is then ignored.
      if (GetSelectEInvoiceForm().ShowDialog() == DialogResult.OK && !IsInvoiceReceivable())
      {
        try
        {
          // The selection form is fetched again for each read, so the selected invoice and its
          // archive come from the same dialog instance that was just closed.
          selectedEInvoice = GetSelectEInvoiceForm().GetSelectedEInvoice();
          EInvoiceArchive archive = GetSelectEInvoiceForm().GetEInvoiceArchive();
          using (EInvoiceData eInvoice = new EInvoiceData(archive.GetEInvoiceData()))
          {
            // The supplier search runs only when no account is loaded or the loaded one has not
            // been saved; an existing supplier is kept as it is.
            if (mPersonalAccount == null || mPersonalAccount.IsNew())
            {
              using (PersonalAccountFilter filter = new PersonalAccountFilter())
              {
                filter.SetPersonalAccountType(PersonalAccountTypeEnum.SUPPLIER);
                filter.SetCompany(mStateHelper.GetCompanyShort());
                filter.SetFillIban(false);
                using (VString ustId = new VString(eInvoice.GetUStID()))
                {
                  filter.SetUStID(ustId);
                }

                // The filter matches on the e-invoice's UStID and skips IBAN filling. Selecting an
                // account in the form replaces the personal account through
                // SetAndUpdatePersonalAccount.
                filter.SetFillUStID(true);
                if (GetSelectPersonalAccountForm().ShowForm(filter, false, false) == DialogResult.OK)
                {
                  SetAndUpdatePersonalAccount(GetSelectPersonalAccountForm().GetSelectedAccount());
                }
              }
            }

            mFrame.ReferenceEdit.Text = eInvoice.GetReferenceNumber().ToString();
            // DateTime.MinValue marks a missing date, and the field then keeps its current value.
            // The tax and value dates below follow the same rule.
            if (!eInvoice.GetDocumentDate().Equals(DateTime.MinValue))
            {
              mFrame.DocumentDateDateField.SetDate(eInvoice.GetDocumentDate());
            }

            // Invoice and prepayment invoice select combo index 0, and both credit note kinds
            // select index 1. The mIsCreditNote flag is kept in step with that index. Any other
            // type leaves both the combo and the flag unchanged.
            if (eInvoice.GetEInvoiceType() == DocumentCategoryArchivEnum.INVOICE ||
                eInvoice.GetEInvoiceType() == DocumentCategoryArchivEnum.PREPAYMENTINVOICE)
            {
              mFrame.TransactionTypeComboBox.SelectedIndex = 0;
              mIsCreditNote = false;
            }
            else if (eInvoice.GetEInvoiceType() == DocumentCategoryArchivEnum.CREDITNOTE ||
                     eInvoice.GetEInvoiceType() == DocumentCategoryArchivEnum.PREPAYMENTCREDITNOTE)
            {
              mFrame.TransactionTypeComboBox.SelectedIndex = 1;
              mIsCreditNote = true;
            }

            if (eInvoice.HasCurrency())
            {
              mImpl.SetCurrency(eInvoice.GetCurrency());
            }

            if (!eInvoice.GetTaxDate().Equals(DateTime.MinValue))
            {
              mFrame.TaxDateField.SetDate(eInvoice.GetTaxDate());
            }

            if (!eInvoice.GetValueDate().Equals(DateTime.MinValue))
            {
              mFrame.DueDateDateField.SetDate(eInvoice.GetValueDate());
            }

            mFrame.ProcessIdEdit.Text = eInvoice.GetOrderNumber().ToString();

            // The first split's description is the note cut to at most 80 characters. For example,
            // a 120-character note keeps characters 0 to 79, and a 30-character note is used
            // whole.
            using (VString description = new VString(eInvoice.GetNote().ToString()
                     .Substring(0, Math.Min(eInvoice.GetNote().ToString().Length, 80))))
            {
              mSplitState.SetFirstDescription(description);
            }

            // Index -1 stays when no bank list exists or when the lookup by IBAN throws
            // InternalException. Setting -1 then clears the bank selection.
            int bankAddressIndex = -1;
            if (mBankAddressStringList != null)
            {
              try
              {
                bankAddressIndex = mBankAddressStringList.GetIndexByIban(eInvoice.GetIBAN().op_Implicit());
              }
              catch (InternalException)
              {
              }
            }

            mFrame.Bank1ComboBox.SelectedIndex = bankAddressIndex;
            // Called directly so that mImpl.BankChanged also reacts to the bank set here, unless
            // the controller is in an update.
            BankComboBoxChange();

            if (eInvoice.HasAmount())
            {
              // The panel and the first split each get their own VFixed copy of the amount, and
              // each copy is disposed right after use.
              using (VFixed amount = new VFixed(eInvoice.GetAmount()))
              {
                mFrame.VForeignAmountRateBaseAmountPanel1.SetAmount(amount);
              }
            
              using (VFixed amount = new VFixed(eInvoice.GetAmount()))
              {
                SetFirstAmount(amount);
              }
            }

            // Marks both the form and the business object as an e-invoice and stores the archive
            // file name in both.
            mFrame.IsEInvoiceCheckBox.Checked = true;
            mFrame.EInvoiceFileNameEdit.Text = selectedEInvoice.GetFileName().ToString();
            mBo.SetIsEinvoice(true);
            mBo.SetEInvoiceFileName(selectedEInvoice.GetFileName());
          }
        }
        catch (VException e)
        {
          mDocumentController.ShowException(e);
        }
      }
    }

    /// <summary>
    /// Handles a changed document type. CheckSequenceNumber runs first. If the type still counts as
    /// changed and a sequence number is present, the number is either re-suggested or cleared.
    /// </summary>
    public void DocumentTypeComboBoxExit()
    {
      if (!mDocumentController.IsInUpdate())
      {
        if (mFrame.VTaxRegisterAndDocumentTypePanel1.IsDocumentTypeChanged())
        {
          CheckSequenceNumber();

          if (mFrame.VTaxRegisterAndDocumentTypePanel1.IsDocumentTypeChanged())
          {
            if (!string.IsNullOrEmpty(mFrame.SequenceNumberEdit.Text))
            {
              // An editable field is emptied so that SequenceNumberEditEnter can suggest a number
              // for the new type. If no suggestion appears, the number typed before is put back. A
              // read-only field is simply cleared.
              if (mFrame.SequenceNumberEdit.Enabled)
              {
                string newSeqNumber = mFrame.SequenceNumberEdit.Text;
                mFrame.SequenceNumberEdit.Text = "";
                SequenceNumberEditEnter();
                if (string.IsNullOrEmpty(mFrame.SequenceNumberEdit.Text))
                {
                  mFrame.SequenceNumberEdit.Text = newSeqNumber;
                }
              }
              else
              {
                mFrame.SequenceNumberEdit.Text = "";
              }
            }
          }
        }
      }
    }

    public void TaxTypeComboBoxExit()
    {
        InitializeTax();
    }

    /// <summary>
    /// Uses the same steps as TaxBaseAmountEditExit. It takes the rate from the field, and the
    /// inverse flag only when the tax rate is enabled. It gives that rate to the split state for
    /// tax entries, then recomputes base amounts, the base-currency VAT and the sums in that order,
    /// inside a Guard on the document controller.
    /// </summary>
    public void TaxRateNumberFieldExit()
    {
      EnableSave();

      using (Guard guard = new Guard(mDocumentController))
      {
        mTaxConversionRate.SetRate(mFrame.TaxRateNumberField.GetFixed());
        if (mTaxConversionRateIsEnabled)
        {
          mTaxConversionRate.SetIsInverseRate(mFrame.TaxRateIsInverseCheckBox.Checked);
        }

        mSplitState.SetConversionRateForTaxEntry(mTaxConversionRate);
        mSplitState.UpdateAllBaseAmounts();
        UpdateVatAmountInBaseCurrency();
        UpdateSums();
      }
    }

    public void TaxBaseAmountEditExit()
    {
      EnableSave();

      using (Guard guard = new Guard(mDocumentController))
      {
        mTaxConversionRate.SetRate(mFrame.TaxRateNumberField.GetFixed());
        if (mTaxConversionRateIsEnabled)
        {
          mTaxConversionRate.SetIsInverseRate(mFrame.TaxRateIsInverseCheckBox.Checked);
        }

        mSplitState.SetConversionRateForTaxEntry(mTaxConversionRate);
        mSplitState.UpdateAllBaseAmounts();
        UpdateVatAmountInBaseCurrency();
        UpdateSums();
      }
    }

    /// <summary>
    /// Returns a new VCurrency in every case: a copy of the panel's entered currency, or an empty
    /// VCurrency when none is entered. Callers never receive null and can dispose the result
    /// themselves.
    /// </summary>
    public VCurrency GetSelectedCurrency()
    {
      VCurrency result = null;
      result = mFrame.VForeignAmountRateBaseAmountPanel1.GetEnteredCurrency();
      if (result == null)
      {
        return new VCurrency();
      }

      return new VCurrency(result);
    }

    /// <summary>
    /// Scans mDownPaymentDatas for the first entry that contains the selected split entry and
    /// returns the ObjectIDs of that entry's open items. The list is empty when no split state or
    /// data exists or when nothing matches. The index only advances on a miss, and the loop stops
    /// at the first hit.
    /// </summary>
    public List<string> GetOpenItemOids()
    {
      int i;
      List<DownPaymentOpenItemData> selectedOpenItemDatas = null;
      List<string> list = new List<string>();
      if (mSplitState != null && mDownPaymentDatas != null)
      {
        using (NominalLedgerEntry selectedEntry = new NominalLedgerEntry(mSplitState.GetSelected()))
        {
          i = 0;
          while (i < mDownPaymentDatas.Count)
          {
            if (mDownPaymentDatas[i].Contains(selectedEntry))
            {
              selectedOpenItemDatas = mDownPaymentDatas[i].GetDownPaymentOpenItemDatas();
              for (int j = 0; j < selectedOpenItemDatas.Count; j++)
              {
                list.Add(selectedOpenItemDatas[j].ObjectID);
              }

              break;
            }
            else
            {
              i++;
            }
          }
        }
      }

      return list;
    }

    /// <summary>
    /// Runs only in the current state and outside updates. An emptied account code also clears the
    /// detail text inside a Guard.
    /// </summary>
    public void PersonalAccountEditFieldExit()
    {
      if (!mDocumentController.IsInUpdate() && IsCurrentState())
      {
        if (string.IsNullOrEmpty(mFrame.PersonalAccountEditPanel.Text))
        {
          using (Guard guard = new Guard(mDocumentController))
          {
            mFrame.PersonalAccountDetailEditPanel.Text = "";
          }
        }

        // The search runs again only when the typed code differs from the loaded account's code,
        // or when no saved account is loaded. Leaving an unchanged code does not search again.
        if (!mPersonalAccountShort.IsNew())
        {
          if (mFrame.PersonalAccountEditPanel.Text != mPersonalAccountShort.GetCode().ToString())
          {
            SearchPersonalAccount(true, false);
          }
        }
        else
        {
          SearchPersonalAccount(true, false);
        }
      }
    }

    /// <summary>
    /// Runs the account search through the detail panel's button. Nothing happens while the
    /// controller is in an update.
    /// </summary>
    public void PersonalAccountDetailEditPanelButtonClick()
    {
      if (!mDocumentController.IsInUpdate())
      {
        SearchPersonalAccount(false, true);
      }
    }

    /// <summary>
    /// An empty detail field clears the account even during a controller update; a search needs a
    /// changed text and a normal, current state, so leaving the field does not set the account's
    /// defaults again over what was entered since.
    /// </summary>
    public void PersonalAccountDetailEditPanelPanelExit()
    {
      if (string.IsNullOrEmpty(mFrame.PersonalAccountDetailEditPanel.Text))
      {
        ClearPersonalAccount();
      }
      else if (!mDocumentController.IsInUpdate() && IsCurrentState() && mFrame.PersonalAccountDetailEditPanel.IsChanged())
      {
        SearchPersonalAccount(false, false);
      }
    }

    /// <summary>
    /// After the account search, UpdateActions refreshes the controller's actions for the account
    /// that may have changed.
    /// </summary>
    public void PersonalAccountActionExecute()
    {
      if (!mDocumentController.IsInUpdate())
      {
        SearchPersonalAccount(true, true);
        mDocumentController.UpdateActions();
      }
    }
    
    /// <summary>
    /// For a saved document without sequence numbering, a new financial year clears the sequence
    /// number. The year is read into a local variable, given to mImpl and to the control-account
    /// check, and then disposed by the using block.
    /// </summary>
    public void FinancialYearComboBoxChange()
    {
      if (!mDocumentController.IsInUpdate())
      {
        if (!mEnableSequenceNumber && mBo != null && !mBo.IsNew())
        {
          mFrame.SequenceNumberEdit.Text = "";
        }

        EnableSave();
        FinancialYear financialYear = null;
        mFrame.VTransactionDateFinancialYearPanel1.GetFinancialYear(ref financialYear);
        using (financialYear)
        {
          mImpl.SetFinancialYear(financialYear);
          CheckAndSetControlAccount(mPersonalAccount, mFrame.VTransactionDateFinancialYearPanel1.GetDate(), financialYear);
        }
      }
    }

    /// <summary>
    /// Uses the same clearing rule as FinancialYearComboBoxChange, then checks the sequence number
    /// for the new period.
    /// </summary>
    public void FinancialPeriodChange()
    {
      if (!mDocumentController.IsInUpdate())
      {
        if (!mEnableSequenceNumber && mBo != null && !mBo.IsNew())
        {
          mFrame.SequenceNumberEdit.Text = "";
        }

        CheckSequenceNumber();
      }
    }

    /// <summary>
    /// A changed document date is passed on to the document, value, delivery, receipt and tax
    /// dates. The due date is then computed from those updated dates, and the date is stored in
    /// mDocumentDate.
    /// </summary>
    public void DocumentDateFieldExit()
    {
      if (!mDocumentController.IsInUpdate() && IsCurrentState() && mFrame.DocumentDateDateField.IsChanged())
      {
        using (VDate date = new VDate(mFrame.DocumentDateDateField.GetVDate()))
        {
          UpdateDocumentDate(date);
          UpdateValueDate(date);
          UpdateDeliveryDate(date);
          UpdateDateOfReceipt(date);
          // The second argument of UpdateTaxDate differs by jurisdiction. Where the jurisdiction
          // does not use the tax date, mTaxDateChanged is also set here.
          if (mStateHelper.GetJurisdiction().UsesTaxDate)
          {
            UpdateTaxDate(date, false);
          }
          else
          {
            UpdateTaxDate(date, true);
            mTaxDateChanged = true;
          }

          CalculateAndSetDueDate();
          mDocumentDateChanged = true;
          // The date and value date fields are synced from the edited fields after all updates, so
          // they show the values the Update calls left behind.
          mFrame.DocDateField.SetDate(mFrame.DocumentDateDateField.GetVDate());
          mFrame.ValueDateField.SetDate(mFrame.ValueDateDateField.GetVDate());
          mDocumentDate.op_Assign(date);
        }
      }
    }

    /// <summary>
    /// Only an edited tax date counts as a manual change and sets mTaxDateChanged.
    /// </summary>
    public void TaxDateFieldExit()
    {
      if (!mDocumentController.IsInUpdate() && IsCurrentState() && mFrame.TaxDateField.IsChanged())
      {
        UpdateTaxDate(mFrame.TaxDateField.GetVDate(), false);
        mTaxDateChanged = true;
      }
    }

    /// <summary>
    /// A changed date of receipt only triggers a new due date calculation.
    /// </summary>
    public void DateOfReceiptDateFieldExit()
    {
      if (!mDocumentController.IsInUpdate() && IsCurrentState() && mFrame.DateOfReceiptDateField.IsChanged())
      {
        CalculateAndSetDueDate();
      }
    }

    /// <summary>
    /// Combo index 0 means no tax code. Any higher index fixes that single tax code on all splits.
    /// Both branches then refresh VAT, the VAT percent, the sums and the tax code description.
    /// </summary>
    public void TaxCodeComboBoxChange()
    {
      ConversionRate newRate = null;
      List<ObjectID> oidFixTaxCodes = null;
      if (!mDocumentController.IsInUpdate())
      {
        EnableSave();

        int selectedIndex = mFrame.TaxCodeComboBox.SelectedIndex;
        if (selectedIndex > 0)
        {
          TaxCode taxCode = null;
          mTaxCodeStringList.GetTaxCode(ref taxCode, selectedIndex);
          using (taxCode)
          {
            oidFixTaxCodes = new List<ObjectID>();
            oidFixTaxCodes.Add(new ObjectID(taxCode.GetObjectID()));
            mSplitState.SetOidFixTaxCodes(oidFixTaxCodes);
            // The one-element ObjectID list is released through NetHelpers.delVec once the split
            // state has been given it.
            NetHelpers.delVec(ref oidFixTaxCodes);

            // Only for HUN companies (Dalbeza license or the company note marker): the tax rate is
            // taken from the tax code's rate basis, and the tax base amounts are recalculated from
            // it.
            if ((LicenseAndISWInfo.GetLicenseAndISWInfo().IsDalbeza() ||
                 mStateHelper.GetCompany().Note.Contains("%UseInvRateBaseDateBasedOnTaxcode%")) &&
                mStateHelper.GetCompanyShort().Jurisdiction == JurisdictionEnum.HUN)
            {
              mFrame.VForeignAmountRateBaseAmountPanel1.SetBaseCurrency(mStateHelper.GetBaseCurrency());
              // The new rate comes from the entered currency against the base currency. It fills
              // the rate field, and the inverse checkbox only when the tax rate is enabled. The
              // split state then recomputes all base amounts with it.
              newRate = GetTaxConversionRateStruct(GetSelectedCurrency(), mStateHelper.GetBaseCurrency());
              mFrame.TaxRateNumberField.SetFixed(newRate.GetRate());
              if (mTaxConversionRateIsEnabled)
              {
                mFrame.TaxRateIsInverseCheckBox.Checked = newRate.IsInverseRate();
              }

              mSplitState.SetConversionRateForTaxEntry(newRate);
              mSplitState.UpdateAllBaseAmounts();
              UpdateVatAmountInBaseCurrency();
            }
          }
        }
        else
        {
          // When the tax code is cleared, HUN companies with the license or the note marker only
          // get the base currency reset on the panel, and no rate change. Every company's split
          // state then drops its tax code.
          if (LicenseAndISWInfo.GetLicenseAndISWInfo().IsDalbeza() ||
              mStateHelper.GetCompany().Note.Contains("%UseInvRateBaseDateBasedOnTaxcode%"))
          {
            if (mStateHelper.GetCompanyShort().Jurisdiction == JurisdictionEnum.HUN)
            {
              mFrame.VForeignAmountRateBaseAmountPanel1.SetBaseCurrency(mStateHelper.GetBaseCurrency());
            }
          }

          mSplitState.ClearTaxCode();
        }

        mImpl.UpdateVat();
        UpdateVatPercent();
        UpdateSums();
        UpdateTaxCodeDescription();
      }
    }

    /// <summary>
    /// A new term of payment re-checks the term and recomputes the due date. Inside a Guard it then
    /// updates VAT and sums and copies the term's payment type, unless that type is NOTSET. The
    /// description panel shows the term's localized text, or is cleared when no term is selected.
    /// </summary>
    public void TermsOfPaymentComboBoxChange()
    {
      if (!mDocumentController.IsInUpdate())
      {
        EnableSave();
        CheckTermOfPayment();
        CalculateAndSetDueDate();
        using (Guard guard = new Guard(mDocumentController))
        {
          EnableSave();
          mImpl.UpdateVat();
          UpdateSums();

          if (IsTermOfPaymentSelected())
          {
            var paymentType = GetSelectedTermOfPayment().GetPaymentType();
            if (paymentType != PaymentTypeEnum.NOTSET)
            {
              SetPaymentType(paymentType, false);
              mImpl.PaymentTypeChanged();
            }

            mFrame.TermOfPaymentDescriptionPanel.Text =
              GetSelectedTermOfPayment().GetLocalizedDescription().op_Implicit();
          }
          else
          {
            mFrame.TermOfPaymentDescriptionPanel.Text = "";
          }
        }
      }
    }

    /// <summary>
    /// Saving is enabled and mImpl is told about the new payment type. Nothing happens while the
    /// controller is in an update.
    /// </summary>
    public void TypeOfPaymentComboBoxChange()
    {
      if (!mDocumentController.IsInUpdate())
      {
        EnableSave();
        mImpl.PaymentTypeChanged();
      }
    }

    /// <summary>
    /// Enables saving and notifies mImpl of the bank change; it is also called at the end of the
    /// e-invoice import.
    /// </summary>
    public void BankComboBoxChange()
    {
      if (!mDocumentController.IsInUpdate())
      {
        EnableSave();
        mImpl.BankChanged();
      }
    }

    /// <summary>
    /// The direction block runs only outside updates and only when the invoice or credit note
    /// direction flips. The split debits and credits are swapped, the forced checkbox is enabled
    /// only for invoices, and the sequence number is cleared and suggested again for the new
    /// document category.
    /// </summary>
    public void TransactionTypeComboBoxChange()
    {
      if (!mDocumentController.IsInUpdate())
      {
        if (mIsCreditNote != IsCreditNote())
        {
          mSplitState.SetDiscountable(true);
          mSplitState.SwapDebitCredit(true);
          mIsCreditNote = IsCreditNote();
          EnableSave();

          UpdateTransactionType();
          mFrame.ForcedCheckBox.Enabled = !mIsCreditNote;
          mFrame.SequenceNumberEdit.Text = "";
          mSuggestNewSequenceNumber = true;

          mFrame.VTaxRegisterAndDocumentTypePanel1.SetDocumentCategory(GetCategory());
          CheckSequenceNumber();
        }
      }

      // This part runs even during updates. The second split account comes from the personal
      // account's default account, or is cleared when the account is unsaved or has no default.
      if (mPersonalAccount.IsNew())
      {
        mSplitState.ClearSecondAccount();
      }
      else if(mPersonalAccount.HasDefaultAccount())
      {
        if (mPersonalAccount.HasDefaultAccount())
        {
          mSplitState.SetSecondAccount(mPersonalAccount.GetDefaultAccount()
            .GetNominalLedgerItemMedium(mStateHelper.GetCompanyShort()));
        }
        else
        {
          mSplitState.ClearSecondAccount();
        }
      }
      else
      {
        mSplitState.ClearSecondAccount();
      }

      // Transaction type indexes 2 and 3 set up the final down payment view and the tax type. The
      // tax type is index 1 for receivable invoices and 0 otherwise, and tax is then
      // re-initialised through TaxTypeComboBoxExit. Other indexes close the down payment view
      // again.
      if (mFrame.TransactionTypeComboBox.SelectedIndex == 3 || mFrame.TransactionTypeComboBox.SelectedIndex == 2)
      {
        InitializeFinalDownPayment(true, false);
        mFrame.TaxTypeComboBox.SelectedIndex = IsInvoiceReceivable() ? 1 : 0;
        TaxTypeComboBoxExit();
      }
      else
      {
        InitializeFinalDownPayment(false, false);
      }

      CheckTermOfPayment();
      EnableTaxType(mImpl.mCanEdit);
    }

    /// <summary>
    /// Applies only to transaction type indexes 2 and 3 and only when the open item list exists. A
    /// non-empty order number filters the open item list. A list that already has rows is reloaded
    /// and fully selected. An empty list only gets the number when its filter is still blank. The
    /// down payment request list always receives a non-empty number.
    /// </summary>
    public void ProcessIdEditExit()
    {
      string orderNumber;
      int transactionTypeIndex = mFrame.TransactionTypeComboBox.SelectedIndex;
      if (mOpenItemCallbackListState != null)
      {
        if (transactionTypeIndex == 3 || transactionTypeIndex == 2)
        {
          orderNumber = mFrame.ProcessIdEdit.Text;
          if (!string.IsNullOrEmpty(orderNumber) && !mOpenItemCallbackListState.IsEmpty())
          {
            mOpenItemCallbackListFrame.OrderNumberEdit.Text = orderNumber;
            mOpenItemCallbackListState.Reload();
            mOpenItemCallbackListState.SelectAll();
          }
          else if (!string.IsNullOrEmpty(orderNumber) &&
                   string.IsNullOrEmpty(mOpenItemCallbackListFrame.OrderNumberEdit.Text))
          {
            mOpenItemCallbackListFrame.OrderNumberEdit.Text = orderNumber;
          }

          if (!string.IsNullOrEmpty(orderNumber))
          {
            mDownPaymentRequestDataCallbackListFrame.OrderNumberEdit.Text = orderNumber;
          }
        }
      }
    }

    /// <summary>
    /// The KSeF number type can be chosen only while a number is entered. Entering a number
    /// replaces type index 0 with index 1. Clearing the number resets the type to index 0 and
    /// disables it.
    /// </summary>
    public void KsefNumberEditExit()
    {
      string ksefNumber;

      ksefNumber = mFrame.KsefNumberEdit.Text;
      if (ksefNumber.Length > 0)
      {
        mFrame.KsefNumberTypeComboBox.Enabled = true;
        if (mFrame.KsefNumberTypeComboBox.SelectedIndex == 0)
        {
          mFrame.KsefNumberTypeComboBox.SelectedIndex = 1;
        }
      }
      else
      {
        mFrame.KsefNumberTypeComboBox.Enabled = false;
        mFrame.KsefNumberTypeComboBox.SelectedIndex = 0;
      }
    }

    /// <summary>
    /// Builds the down payment data from the selected open items, using the panel's conversion
    /// rate, the transaction date and the financial year's ObjectID. It then balances the splits.
    /// Errors of type VException are shown, not thrown.
    /// </summary>
    public void Accept()
    {
      List<DownPaymentOpenItemData> selectedOpenItemDatas = null;
      ConversionRate conversionRate = null;
      selectedOpenItemDatas = mOpenItemCallbackListState.GetSelectedBos();
      try
      {
        conversionRate = mFrame.VForeignAmountRateBaseAmountPanel1.GetConversionRate();
        FinancialYear financialYear = null;
        mFrame.VTransactionDateFinancialYearPanel1.GetFinancialYear(ref financialYear);
        using (financialYear)
        {
          using (ObjectID oid = new ObjectID(financialYear.GetObjectID()))
          {
            SetDownPaymentDatas(DownPaymentRequestData.GetDownPaymentDatas(conversionRate,
              mFrame.VTransactionDateFinancialYearPanel1.GetDate(), oid, selectedOpenItemDatas));
          }
        }

        // When the finance setup has an intermediate account for down payment requests, an
        // unbalanced split set first gets a new split on that account. Otherwise it gets a plain
        // new split.
        if (mStateHelper.GetFinanceSetup().HasIntermediateAccountForDownPaymentRequest())
        {
          VFixed outOfBalance = null;
          bool isOutOfBalance;
          mSplitState.GetOutOfBalance(ref outOfBalance);
          using (outOfBalance)
          {
            isOutOfBalance = outOfBalance != 0;
          }

          if (isOutOfBalance)
          {
            mSplitState.Create(mStateHelper.GetFinanceSetup().GetIntermediateAccountForDownPaymentRequest());
          }
        }
        else
        {
          VFixed outOfBalance = null;
          bool isOutOfBalance;
          mSplitState.GetOutOfBalance(ref outOfBalance);
          using (outOfBalance)
          {
            isOutOfBalance = outOfBalance != 0;
          }

          if (isOutOfBalance)
          {
            mSplitState.Create();
          }
        }
        
        // The balance is read again after the first step, and one more plain split is created if
        // an amount is still open.
        VFixed remainingOutOfBalance = null;
        bool isStillOutOfBalance;
        mSplitState.GetOutOfBalance(ref remainingOutOfBalance);
        using (remainingOutOfBalance)
        {
          isStillOutOfBalance = remainingOutOfBalance != 0;
        }

        if (isStillOutOfBalance)
        {
          mSplitState.Create();
        }
      }
      catch (VException e)
      {
        mDocumentController.ShowException(e);
      }
    }
  }
}
