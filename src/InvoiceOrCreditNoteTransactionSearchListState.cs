/*
 * Drives a search list of invoice and credit-note transactions: it turns the frame's search fields
 * into a filter, fetches matching transactions, fills one grid row per transaction and sets the
 * grid formats, captions and action buttons. GetCallback asks GetFilter for a filter, queries with
 * it and disposes it. FillData and GridGetFormat share one column layout, and FillData fills the
 * row at mPos. The customer/supplier choice comes from IsInvoiceReceivable, and the mSearchPuraIva
 * flag can take over the captions. Besides a normal search, Initialize can open one transaction by
 * object id (set beforehand with SetOidInvoice) and move on to the next page.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Linq;
namespace VInvoiceOrCreditNoteTransaction
{
	public partial class InvoiceOrCreditNoteTransactionSearchListState : VNLAccountOpenItem.BaseTransactionSearchListState<PersonalAccWrapper.InvoiceOrCreditNoteTransaction, PersonalAccWrapper.InvoiceOrCreditNoteTransactionWithBatchTotals, PersonalAccWrapper.InvoiceOrCreditNoteTransactionCallback, TVTransactionSearchListFrame>
	{

		/// <summary>
		/// Sets the shared STATE_ID before any instance exists, so GetId can return it.
		/// </summary>
		static InvoiceOrCreditNoteTransactionSearchListState()
		{
			STATE_ID = "InvoiceOrCreditNoteTransactionSearchListState";
		}

		/// <summary>
		/// Detaches the frame from this state first, then disposes each owned wrapper, dialog and
		/// string list. The null checks are needed because some members, such as the account
		/// selection dialog, are only created on demand.
		/// </summary>
		private void DisposeHelper()
		{
			mFrame.SetState(null);
			if (mOidInvoice != null)
			{
				mOidInvoice.Dispose();
			}
			if (mSemiramisJumpDialog != null)
			{
				mSemiramisJumpDialog.Dispose();
			}
			if (mTransactionCostcenterEnumStringList != null)
			{
				mTransactionCostcenterEnumStringList.Dispose();
			}
			if (mSearchPuraIva != null)
			{
				mSearchPuraIva.Dispose();
			}
			if (mPersonalAccountShort != null)
			{
				mPersonalAccountShort.Dispose();
			}
			if (mInvoiceTransactionTypeStringList != null)
			{
				mInvoiceTransactionTypeStringList.Dispose();
			}
			if (mPATypeStringList != null)
			{
				mPATypeStringList.Dispose();
			}
			if (mFinancialYearStringList != null)
			{
				mFinancialYearStringList.Dispose();
			}
			if (mPersonalAccountSelectionDialog != null)
			{
				mPersonalAccountSelectionDialog.Dispose();
			}
		}

		public override string GetId()
		{
			return STATE_ID;
		}

		/// <summary>
		/// Builds a filter from the current search fields and runs the query for the current
		/// company. The filter is disposed in finally even if the query throws, and the returned
		/// callback belongs to the caller.
		/// </summary>
		public override PersonalAccWrapper.InvoiceOrCreditNoteTransactionCallback GetCallback()
		{
			PersonalAccWrapper.InvoiceOrCreditNoteTransactionFilter filter = null;
			GetFilter(ref filter);
			PersonalAccWrapper.InvoiceOrCreditNoteTransactionCallback callback;
			try
			{
				callback = PersonalAccWrapper.InvoiceOrCreditNoteTransaction.GetInvoiceOrCreditNoteTransactions(mAccountingStateHelper.GetCompanyShort(), filter);
			}
			finally
			{
				filter.Dispose();
			}
			return callback;
		}

		/// <summary>
		/// Fills the grid row at mPos from the selected transaction. Any VException stops the fill
		/// for the rest of that row but is swallowed, so cells written before the failure keep
		/// their values. The guard is disposed in finally on every path.
		/// </summary>
		public override void FillData()
		{
			PersonalAccWrapper.InvoiceOrCreditNoteTransaction transaction = null;
			PersonalAccWrapper.PersonalAccountEntry personalAccountEntry = null;
			PersonalAccWrapper.PersonalAccountEntryOpenItem personalAccountEntryOpenItem = null;
			NomledgerWrapper.FinancialYear financialYear = null;
			FrameworkWrapper.VCurrency currency = null;
			VarCom10.Guard guard = null;

			if (!(IsValid()))
			{
				return;
			}
			guard = new VarCom10.Guard(mDocumentController);
			try
			{
				transaction = GetSelected();
				personalAccountEntry = transaction.GetPersonalAccountEntry();
				// Column 0 gets the account code. Column 1 gets the address name only for accounts
				// that are not one-off accounts, so for one-off accounts that cell is never
				// written here.
				mGrid.SetCellValue(0, mPos, personalAccountEntry.GetPersonalAccountShort().GetCode().op_Implicit());
				if (!personalAccountEntry.GetPersonalAccountShort().IsOneOffAccount())
				{
					mGrid.SetCellValue(1, mPos, personalAccountEntry.GetPersonalAccountShort().GetPersonalAccountAddress().PostalAddress.Name);
				}
				mGrid.SetCellValue(2, mPos, mInvoiceTransactionTypeStringList.Strings[InvoiceOrCreditNoteTransactionController.GetTransactionTypeIndex(transaction)]);
				mGrid.SetCellValue(3, mPos, transaction.GetReferenceNumber().op_Implicit());
				mGrid.SetCellValue(4, mPos, transaction.GetSequenceNumber().op_Implicit());
				mGrid.SetCellValue(5, mPos, transaction.GetProcessId().op_Implicit());
				mGrid.SetCellValue(6, mPos, transaction.GetDocumentDate());
				mGrid.SetCellValue(7, mPos, transaction.GetTransactionDate());
				// The due date in column 8 exists only when the entry has an open item. The
				// temporary open-item wrapper is disposed right after it is read.
				if (personalAccountEntry.HasPersonalAccountEntryOpenItem())
				{
					personalAccountEntryOpenItem = new PersonalAccWrapper.PersonalAccountEntryOpenItem(personalAccountEntry.GetPersonalAccountEntryOpenItem());
					try
					{
						mGrid.SetCellValue(8, mPos, personalAccountEntryOpenItem.GetDueDate());
					}
					finally
					{
						personalAccountEntryOpenItem.Dispose();
					}
				}
				string oidFinancialYear = transaction.GetOidFinancialYear();
				financialYear = new NomledgerWrapper.FinancialYear(GetFinancialYearByOid(ref oidFinancialYear));
				try
				{
					mGrid.SetCellValue(9, mPos, financialYear.GetCode().op_Implicit());
					// The helper's date and financial year are set before GetCurrency, because
					// GetCurrency can fall back to the helper's base currency.
					mAccountingStateHelper.SetDate(transaction.GetTransactionDate());
					mAccountingStateHelper.SetFinancialYear(financialYear);
					currency = GetCurrency(mPos);
					// Column 12 holds the base-currency total. For a foreign-currency transaction
					// it comes from the rate's base total, and a VException there leaves the cell
					// unchanged without stopping the fill. Otherwise the plain total is used.
					if (transaction.HasForeignCurrencyRate())
					{
						try
						{
							mGrid.SetCellValue(12, mPos, transaction.GetForeignCurrencyRate().GetBaseTotal());
						}
						catch (BaseWrapper.VException)
						{
						}
					}
					else
					{
						mGrid.SetCellValue(12, mPos, transaction.GetTotal());
					}
					try
					{
						// Column 10 shows the total formatted in the row's own currency. A
						// formatting failure is ignored so the code, flags and note below are
						// still written.
						mGrid.SetCellValue(10, mPos, currency.Format(transaction.GetTotal().ToDecimal()));
					}
					catch (BaseWrapper.VException)
					{
					}
					mGrid.SetCellValue(11, mPos, currency.Code);
					// Column 14 stores the negation of IsUnfinished, so it is true for finished
					// transactions. Columns 14 to 16 are the ones GridGetFormat shows as booleans.
					mGrid.SetCellValue(14, mPos, !(transaction.IsUnfinished()));
					mGrid.SetCellValue(15, mPos, transaction.IsJournalized());
					mGrid.SetCellValue(16, mPos, transaction.IsCancelled());
					mGrid.SetCellValue(17, mPos, transaction.GetJournalNumber().op_Implicit());
					mGrid.SetCellValue(18, mPos, transaction.GetCreatorId());
					mGrid.SetCellValue(19, mPos, transaction.GetOidBatch());
					mGrid.SetCellValue(13, mPos, transaction.GetNote().op_Implicit());
					var contraAccountCode = new BaseWrapper.VString(transaction.GetContraAccountCode());
					try
					{
						bool isDiverse;
						var diverse = new BaseWrapper.VString("DIVERSE");
						try
						{
							isDiverse = contraAccountCode.IsEqual(diverse);
						}
						finally
						{
							diverse.Dispose();
						}
						// A contra account code equal to "DIVERSE" is shown as
						// mStringList.Strings[5]. Any other code is shown as it is.
						if (isDiverse)
						{
							mGrid.SetCellValue(20, mPos, mStringList.Strings[5]);
						}
						else
						{
							mGrid.SetCellValue(20, mPos, contraAccountCode.op_Implicit());
						}
					}
					finally
					{
						contraAccountCode.Dispose();
					}
				}
				finally
				{
					financialYear.Dispose();
				}
			}
			catch (BaseWrapper.VException)
			{
			}
			finally
			{
				guard.Dispose();
			}
		}

		/// <summary>
		/// Detail is enabled only when the document controller allows moving to the next state.
		/// New, Delete and Reverse follow the base class checks.
		/// </summary>
		public override void UpdateActions()
		{
			mFrame.DetailAction.Enabled = mDocumentController.IsStateEnabled(VarCom10.StateNavigation.NEXT_STATE);
			mFrame.NewAction.Enabled = IsCreateable();
			mFrame.DeleteAction.Enabled = IsDeleteable();
			mFrame.ReverseAction.Enabled = IsCancellable();
		}

		/// <summary>
		/// Uses the same column layout as FillData, offset by 6: 6–8 are dates, 10 is the currency
		/// total, 12 is the base total and 14–16 are booleans. Columns 9, 11 and 13, and any column
		/// outside 6–16, stay Standard. For example, column 15 gives 15 − 6 = 9, so it is
		/// F_BOOLEAN.
		/// </summary>
		public override void GridGetFormat(int col, int row, ref VFormatType Format, ref int DecimalPlaces)
		{
			Format = VFormatType.Standard;
			switch (col - 6)
			{
				case 0:
				case 1:
				case 2:
					Format = VFormatType.F_DATE;
					break;
				case 3:
				{
					break;
				}
				// Column 10 uses the negated DecimalPlaces of that row's currency, with any
				// negative result raised to zero. A row that is not valid gets zero.
				case 4:
					Format = VFormatType.AllowNegative;
					if (!(IsValid(row)))
					{
						DecimalPlaces = 0;
					}
					else
					{
						DecimalPlaces = -GetCurrency(row).DecimalPlaces;
						if (DecimalPlaces < 0)
						{
							DecimalPlaces = 0;
						}
					}
					break;
				case 5:
				{
					break;
				}
				// Column 12 uses the base currency instead of the row's currency. For a row that
				// is not valid, DecimalPlaces is left as the caller passed it.
				case 6:
					Format = VFormatType.AllowNegative;
					if (IsValid(row))
					{
						DecimalPlaces = -mAccountingStateHelper.GetBaseCurrency().DecimalPlaces;
						if (DecimalPlaces < 0)
						{
							DecimalPlaces = 0;
						}
					}
					break;
				case 7:
				{
					break;
				}
				case 8:
				case 9:
				case 10:
					Format = VFormatType.F_BOOLEAN;
					break;
			}
		}

		public void SetInvoiceReceivable(bool b)
		{
			mIsInvoiceReceivable = b;
			// While the search flag is on, SetInvoiceReceivable stores the value but leaves the
			// captions alone.
			if (!(mSearchPuraIva.IsSet() && mSearchPuraIva.op_Implicit()))
			{
				// Goes through IsInvoiceReceivable and not b, so a loaded account can override the
				// value just stored.
				if (IsInvoiceReceivable())
				{
					mGrid.SetHeaderText(0, mPATypeStringList.GetString(PersonalAccWrapper.PersonalAccountTypeEnum.CUSTOMER));
					mFrame.PersonalAccountLabel.Text = mPATypeStringList.GetString(PersonalAccWrapper.PersonalAccountTypeEnum.CUSTOMER);
				}
				else
				{
					mGrid.SetHeaderText(0, mPATypeStringList.GetString(PersonalAccWrapper.PersonalAccountTypeEnum.SUPPLIER));
					mFrame.PersonalAccountLabel.Text = mPATypeStringList.GetString(PersonalAccWrapper.PersonalAccountTypeEnum.SUPPLIER);
				}
			}
		}

		/// <summary>
		/// A loaded account (non-null and not new) decides by IsCustomer. Otherwise the flag from
		/// SetInvoiceReceivable is used. For example, with mIsInvoiceReceivable false but a loaded
		/// customer account, the result is true.
		/// </summary>
		public bool IsInvoiceReceivable()
		{
			return ((mPersonalAccountShort != null) && !(mPersonalAccountShort.IsNew())) ? mPersonalAccountShort.IsCustomer() : mIsInvoiceReceivable;
		}

		/// <summary>
		/// The flag is assigned first so that SetInvoiceReceivable, called when b is false, sees it
		/// as off and puts the customer or supplier captions back. When b is true only the label
		/// changes; the grid header is changed by EndLocaleUpdate.
		/// </summary>
		public void SetSearchPuraIva(bool b)
		{
			mSearchPuraIva.op_Assign(b);
			if (b)
			{
				mFrame.PersonalAccountLabel.Text = mStringList.Strings[4];
			}
			else
			{
				SetInvoiceReceivable(mIsInvoiceReceivable);
			}
		}

		/// <summary>
		/// Puts the translated captions back after a locale change. The search flag comes first,
		/// then customer, then supplier, the same order as SetInvoiceReceivable, and the base class
		/// runs last.
		/// </summary>
		public override void EndLocaleUpdate()
		{
			if (mSearchPuraIva.IsSet() && mSearchPuraIva.op_Implicit())
			{
				mGrid.SetHeaderText(0, mStringList.Strings[4]);
				mFrame.PersonalAccountLabel.Text = mStringList.Strings[4];
			}
			else if (IsInvoiceReceivable())
			{
				mGrid.SetHeaderText(0, mPATypeStringList.GetString(PersonalAccWrapper.PersonalAccountTypeEnum.CUSTOMER));
				mFrame.PersonalAccountLabel.Text = mPATypeStringList.GetString(PersonalAccWrapper.PersonalAccountTypeEnum.CUSTOMER);
			}
			else
			{
				mGrid.SetHeaderText(0, mPATypeStringList.GetString(PersonalAccWrapper.PersonalAccountTypeEnum.SUPPLIER));
				mFrame.PersonalAccountLabel.Text = mPATypeStringList.GetString(PersonalAccWrapper.PersonalAccountTypeEnum.SUPPLIER);
			}
			base.EndLocaleUpdate();
		}

		/// <summary>
		/// mCancelSave is cleared before the base save so that only a request made during this save
		/// counts. If one was made, saving is enabled again and an InternalException is thrown so
		/// the caller sees the save as aborted.
		/// </summary>
		public override void Save()
        {
            mCancelSave = false;

            base.Save();

            if (mCancelSave)
            {
                EnableSave();
                throw new BaseWrapper.InternalException("Cancel");
            }
        }

		public override void SaveImpl()
        {
			base.SaveImpl();
		}

		/// <summary>
		/// Handles two delete errors by asking the user whether to delete with allocations reset:
		/// Transaction 326 and OpenItem 107. Every other error is rethrown unchanged.
		/// </summary>
		public override void DeleteImpl()
		{
			PersonalAccWrapper.InvoiceOrCreditNoteTransaction transaction = null;
			BaseWrapper.VDate selectDate = null;
			NomledgerWrapper.FinancialYear selectFinancialYear = null;
			try
			{
				base.DeleteImpl();
			}
			catch (BaseWrapper.VException caughtException)
			{
				if ((caughtException.Domain() == "Transaction" && caughtException.ErrorNumber() == 326) || (caughtException.Domain() == "OpenItem" && caughtException.ErrorNumber() == 107))
				{
					if (VarCom10.TVMessageDialog.MessageDlg(mStringList.Strings[0] + "\n" + mStringList.Strings[1], System.Windows.Forms.MessageBoxIcon.Question,
							System.Windows.Forms.MessageBoxButtons.OKCancel, 0) == System.Windows.Forms.DialogResult.OK)
					{
						// The data is reloaded before the retry. transaction keeps the
						// selected record so it can be put back in place if the retry fails.
						RetrieveData();
						transaction = GetSelected();
						try
						{
							// The first retry passes an empty date and an empty financial-year id.
							GetSelected().DeleteWithResetAllocation(BaseWrapper.VDate.EMPTYDATE, "");
						}
						catch (BaseWrapper.VException ex)
						{
							// Only Transaction error 416 leads to asking for a cancel date. Any
							// other failure of the retry is rethrown.
							if (ex.Domain() != "Transaction" || ex.ErrorNumber() != 416)
							{
								throw;
							}
							mDocumentController.ShowException(ex);
							// The cancel-date dialog gets the current company before it is shown.
							// The chosen date and financial year are read back from it, and both
							// are disposed in finally.
							base.GetSelectCancelDate().SetCompanyShort(mStateHelper.GetCompanyShort());
							base.GetSelectCancelDate().ShowDialog();
							base.GetSelectCancelDate().GetDate(ref selectDate);
							try
							{
								base.GetSelectCancelDate().GetFinancialYear(ref selectFinancialYear);
								try
								{
									// The selected record is reset from the copy taken before the
									// first retry, and then deleted again with the chosen date and
									// the financial year's object id.
									GetSelected().Assign(transaction);
									GetSelected().DeleteWithResetAllocation(selectDate, selectFinancialYear.GetObjectID());
								}
								finally
								{
									selectFinancialYear.Dispose();
								}
							}
							finally
							{
								selectDate.Dispose();
							}
						}
					}
					else
					{
						// When the user chooses Cancel, a message-less InternalException ends the
						// delete.
						throw new BaseWrapper.InternalException();
					}
				}
				else
				{
					throw;
				}
			}
		}

		/// <summary>
		/// Only when the base accepts the company is the financial-year list rebuilt for the
		/// current company. Index 0 is then selected, which GetFilter reads as "no year filter". A
		/// failure while building the list is shown to the user, but the result stays true.
		/// </summary>
		public override bool CheckCompany()
		{
			bool result;
			if (base.CheckCompany())
			{
				// The selection is cleared before the old list is disposed, so the combo does not
				// keep an index into a list that no longer exists.
				mFrame.FinancialYearComboBox.SelectedIndex = -1;
				try
				{
					var financialYearStringList = mFinancialYearStringList;
					if (financialYearStringList != null)
					{
						financialYearStringList.Dispose();
					}
					mFinancialYearStringList = null;
					mFinancialYearStringList = new NomledgerStringLists.FinancialYearStringList(mDocumentController.GetCurrentCompany(), true);
					mFrame.FinancialYearComboBox.Items.Clear();
					mFrame.FinancialYearComboBox.Items.AddRange(mFinancialYearStringList.Strings.ToArray());
					mFrame.FinancialYearComboBox.SelectedIndex = 0;
				}
				catch (BaseWrapper.VException ex)
				{
					mDocumentController.ShowException(ex);
				}
				result = true;
			}
			else
			{
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Both overloads leave totals untouched in this list.
		/// </summary>
		public override void UpdateTotals(PersonalAccWrapper.InvoiceOrCreditNoteTransactionWithBatchTotals data)
		{
		}
		public override void UpdateTotals(PersonalAccWrapper.InvoiceOrCreditNoteTransaction data)
		{
		}

		/// <summary>
		/// Prints the selected transaction's nominal base with the type stored by SetPrintType and
		/// the print helper's export format.
		/// </summary>
		public override BaseWrapper.VPrintCallback GetPrintCallback()
		{
			return GetSelected().GetNominalTransactionBase().Print(mPrintType, mPrintHelper.GetReportExportFormat());
		}

		public override bool IsPrintable()
		{
			return IsValid() && !(GetSelected().IsNew());
		}

		public void SetPrintType(NomledgerWrapper.PrintDocumentTypeEnum printType)
		{
			mPrintType = printType;
		}

		/// <summary>
		/// Resolves the typed account code into mPersonalAccountShort. Unless mustShow is set,
		/// nothing happens when the edit is unchanged, and an empty edit clears the account.
		/// Otherwise the selection dialog is opened with a code, account type and company filter.
		/// </summary>
		public void SearchInvoiceOrCreditNoteAccount(bool mustShow)
		{
			if (!mFrame.PersonalAccountEdit.IsChanged() && !mustShow)
			{
				return;
			}
			// Assigns a fresh PersonalAccountShort instead of null, because the other methods test
			// mPersonalAccountShort with IsNew.
			if (string.IsNullOrEmpty(mFrame.PersonalAccountEdit.Text) && !mustShow)
			{
				var emptyAccount = new PersonalAccWrapper.PersonalAccountShort();
				try
				{
					mPersonalAccountShort.Assign(emptyAccount);
				}
				finally
				{
					emptyAccount.Dispose();
				}
				if (IsInvoiceReceivable())
				{
					mGrid.SetHeaderText(0, mPATypeStringList.GetString(PersonalAccWrapper.PersonalAccountTypeEnum.CUSTOMER));
				}
				else
				{
					mGrid.SetHeaderText(0, mPATypeStringList.GetString(PersonalAccWrapper.PersonalAccountTypeEnum.SUPPLIER));
				}
			}
			else
			{
				var personalAccountFilter = new PersonalAccWrapper.PersonalAccountFilter();
				try
				{
					var code = new BaseWrapper.VString(mFrame.PersonalAccountEdit.Text.Trim());
					try
					{
						personalAccountFilter.SetCode(code);
					}
					finally
					{
						code.Dispose();
					}
					if (IsInvoiceReceivable())
					{
						personalAccountFilter.SetPersonalAccountType(PersonalAccWrapper.PersonalAccountTypeEnum.CUSTOMER);
					}
					else
					{
						personalAccountFilter.SetPersonalAccountType(PersonalAccWrapper.PersonalAccountTypeEnum.SUPPLIER);
					}
					personalAccountFilter.SetCompany(mDocumentController.GetCurrentCompany());
					// The search flag counts only when it is set and true. An unset flag is passed
					// as false.
					var searchPuraIva = mSearchPuraIva.IsSet() && mSearchPuraIva.op_Implicit();
					if (GetPersonalAccountSelectionDialog().ShowForm(personalAccountFilter, false, mustShow, searchPuraIva) == System.Windows.Forms.DialogResult.OK)
					{
						mPersonalAccountShort.Assign(GetPersonalAccountSelectionDialog().GetSelectedAccount());
						if (IsInvoiceReceivable())
						{
							mGrid.SetHeaderText(0, mPATypeStringList.GetString(PersonalAccWrapper.PersonalAccountTypeEnum.CUSTOMER));
						}
						else
						{
							mGrid.SetHeaderText(0, mPATypeStringList.GetString(PersonalAccWrapper.PersonalAccountTypeEnum.SUPPLIER));
						}
					}
					// The edit is rewritten from mPersonalAccountShort whether or not the dialog
					// returned OK. After a cancel it shows the code of the account that was
					// already selected.
					var guard = new VarCom10.Guard(mDocumentController);
					try
					{
						mFrame.PersonalAccountEdit.Text = mPersonalAccountShort.GetCode().op_Implicit();
					}
					finally
					{
						guard.Dispose();
					}
				}
				finally
				{
					personalAccountFilter.Dispose();
				}
			}
		}

		public void SetPersonalAccount(PersonalAccWrapper.PersonalAccountShort personalAccount)
		{
			mPersonalAccountShort.Assign(personalAccount);
			mFrame.PersonalAccountEdit.Text = personalAccount.GetCode().op_Implicit();
			// The edit is enabled whenever the search flag has been set, whether its value is true
			// or false.
			mFrame.PersonalAccountEdit.Enabled = mSearchPuraIva.IsSet();
		}

		public void SetReferenceNumber(BaseWrapper.VString referenceNumber)
		{
			mFrame.ReferenceNumberEdit.Text = referenceNumber.op_Implicit();
		}

		/// <summary>
		/// Inside Semiramis, archiving needs a configured base URL. In every case it also needs the
		/// ARFA02 licence and a valid, saved selection.
		/// </summary>
		public bool IsArchiveEnabled()
		{
			if (BaseWrapper.Priravio.Instance().IsRunningInSemiramis())
			{
				var config = BaseWrapper.Config.GetConfig();
				if (string.IsNullOrEmpty(config.GetSemiramisBaseUrl()))
				{
					return false;
				}
			}
			return BaseWrapper.LicenseAndISWInfo.GetLicenseAndISWInfo().IsLicensed("ARFA02") && IsValid() && !(GetSelected().IsNew());
		}

		/// <summary>
		/// Upper-cases the reference number only in customer mode. Supplier reference numbers keep
		/// their case.
		/// </summary>
		public void ReferenceNumberEditExit()
		{
			if (IsInvoiceReceivable())
			{
				var guard = new VarCom10.Guard(mDocumentController);
				try
				{
					mFrame.ReferenceNumberEdit.Text = mFrame.ReferenceNumberEdit.Text.ToUpper();
				}
				finally
				{
					guard.Dispose();
				}
			}
		}

		/// <summary>
		/// With no invoice id, this runs the normal search start: it reads a "ReferenceNumber"
		/// parameter, clears the parameters and reloads when a value was given. With an id set
		/// through SetOidInvoice, it loads just that transaction into mBos as row 0, fills it and
		/// moves to the next page, unless a valid selection already exists.
		/// </summary>
		public override void Initialize()
        {
			string parameterValue = null;
			PersonalAccWrapper.InvoiceOrCreditNoteTransaction transaction;
			if (mOidInvoice.IsEmpty())
			{
                base.Initialize();
				var parameterName = "ReferenceNumber";
				parameterValue = mDocumentController.GetParameterValue(ref parameterName);
				// Parameters are cleared right after reading, so the same reference number is not
				// applied again by a later Initialize.
				mDocumentController.ClearParameter();
				if (!(string.IsNullOrEmpty(parameterValue)))
				{
					mFrame.ReferenceNumberEdit.Text = parameterValue;
					Reload();
				}
                return;
			}
			if (IsValid())
			{
				return;
			}
			CheckCompany();
			if (mBos == null)
			{
				mBos = new List<PersonalAccWrapper.InvoiceOrCreditNoteTransaction>();
			}
			try
			{
				// mBos keeps a copy of the loaded transaction, so the loaded instance can be
				// disposed in finally. A VException is shown to the user, and the page does not
				// change.
				transaction = new PersonalAccWrapper.InvoiceOrCreditNoteTransaction(PersonalAccWrapper.InvoiceOrCreditNoteTransaction.GetInvoiceOrCreditNoteTransaction(mOidInvoice.ToString()));
				try
				{
					mBos.Add(new PersonalAccWrapper.InvoiceOrCreditNoteTransaction(transaction));
					mPos = 0;
					FillData();
					mDocumentController.NextPage();
				}
				finally
				{
					transaction.Dispose();
				}
			}
			catch (BaseWrapper.VException ex)
			{
				mDocumentController.ShowException(ex);
			}
		}

		public void SetOidInvoice(BaseWrapper.ObjectID oidInvoice)
		{
			mOidInvoice.op_Assign(oidInvoice);
		}

		/// <summary>
		/// Does nothing unless the next state exists and is an
		/// InvoiceOrCreditNoteTransactionDetailState.
		/// </summary>
		public void DisableDetailState()
		{
			VarCom10.VState nextState = GetState(VarCom10.StateNavigation.NEXT_STATE);
			if (nextState == null)
			{
				return;
			}
			var detailState = (nextState as InvoiceOrCreditNoteTransactionDetailState);
			if (detailState == null)
			{
				return;
			}
			detailState.DisableView();
		}

		/// <summary>
		/// Reloads the status, voucher-type and cost-center combos from their string lists and
		/// keeps each selected index, so a selection stays on the same position after translation.
		/// </summary>
		public override void TranslationStarted()
		{
			int selectedIndex = mFrame.StatusComboBox.SelectedIndex;
			mFrame.StatusComboBox.Items.Clear();
			mFrame.StatusComboBox.Items.AddRange(mStatusStringList.Strings.ToArray());
			mFrame.StatusComboBox.SelectedIndex = selectedIndex;
			selectedIndex = mFrame.TransactionTypeComboBox.SelectedIndex;
			mFrame.TransactionTypeComboBox.Items.Clear();
			mFrame.TransactionTypeComboBox.Items.AddRange(mVoucherTypeStringList.Strings.ToArray());
			mFrame.TransactionTypeComboBox.SelectedIndex = selectedIndex;
			selectedIndex = mFrame.CostcenterComboBox.SelectedIndex;
			mFrame.CostcenterComboBox.Items.Clear();
			mFrame.CostcenterComboBox.Items.AddRange(mTransactionCostcenterEnumStringList.Strings.ToArray());
			mFrame.CostcenterComboBox.SelectedIndex = selectedIndex;
		}

		/// <summary>
		/// Copies every search field into a TransactionFilter and wraps it in an
		/// invoice/credit-note filter. Index 0 of the user and financial-year combos means no
		/// filter. Empty amount fields clear that bound.
		/// </summary>
		private void GetFilter(ref PersonalAccWrapper.InvoiceOrCreditNoteTransactionFilter filter)
		{
			var transactionFilter = new NomledgerWrapper.TransactionFilter();
			try
			{
				if (mFrame.UserComboBox.SelectedIndex > 0)
				{
					int userIndex = mFrame.UserComboBox.SelectedIndex;
					transactionFilter.SetUser(mUserStringList.GetObject(ref userIndex));
				}
				else
				{
					transactionFilter.ClearUser();
				}

				var fromTransactionDate = mFrame.FromTransactionDateDateField;
				var toTransactionDate = mFrame.ToTranscationDateDateField;
				// A date range is cleared only when both ends are empty. If one end is given, the
				// other is widened to MINDATE or MAXDATE. For example, an empty from-date with a
				// filled to-date searches from MINDATE up to that date.
				if (string.IsNullOrEmpty(fromTransactionDate.Text) && string.IsNullOrEmpty(toTransactionDate.Text))
				{
					transactionFilter.ClearTransactionDate();
				}
				else
				{
					if (!string.IsNullOrEmpty(fromTransactionDate.Text))
					{
						transactionFilter.SetTransactionFromDate(fromTransactionDate.GetVDate());
					}
					else
					{
						transactionFilter.SetTransactionFromDate(BaseWrapper.VDate.MINDATE);
					}
					if (!string.IsNullOrEmpty(toTransactionDate.Text))
					{
						transactionFilter.SetTransactionUntilDate(toTransactionDate.GetVDate());
					}
					else
					{
						transactionFilter.SetTransactionUntilDate(BaseWrapper.VDate.MAXDATE);
					}
				}

				var fromDocumentDate = mFrame.FromDocumentDateDateField;
				var toDocumentDate = mFrame.ToDocumentDateDateField;
				if (string.IsNullOrEmpty(fromDocumentDate.Text) && string.IsNullOrEmpty(toDocumentDate.Text))
				{
					transactionFilter.ClearDocumentDate();
				}
				else
				{
					if (!string.IsNullOrEmpty(fromDocumentDate.Text))
					{
						transactionFilter.SetDocumentFromDate(fromDocumentDate.GetVDate());
					}
					else
					{
						transactionFilter.SetDocumentFromDate(BaseWrapper.VDate.MINDATE);
					}
					if (!string.IsNullOrEmpty(toDocumentDate.Text))
					{
						transactionFilter.SetDocumentUntilDate(toDocumentDate.GetVDate());
					}
					else
					{
						transactionFilter.SetDocumentUntilDate(BaseWrapper.VDate.MAXDATE);
					}
				}

				var financialYearComboBox = mFrame.FinancialYearComboBox;
				if (financialYearComboBox.SelectedIndex > 0)
				{
					int financialYearIndex = financialYearComboBox.SelectedIndex;
					transactionFilter.SetFinancialYear(mFinancialYearStringList.GetObject(ref financialYearIndex));
				}
				else
				{
					transactionFilter.ClearFinancialYear();
				}

				using (var referenceNumber = new BaseWrapper.VString(mFrame.ReferenceNumberEdit.Text))
				{
					transactionFilter.SetReferenceNumber(referenceNumber);
				}
				using (var sequenceNumber = new BaseWrapper.VString(mFrame.SequenceNumberEdit.Text))
				{
					transactionFilter.SetSequenceNumber(sequenceNumber);
				}
				using (var processId = new BaseWrapper.VString(mFrame.OrderNumberEdit.Text))
				{
					transactionFilter.SetProcessId(processId);
				}
				transactionFilter.SetTransactionState(mStatusStringList.GetEnum(mFrame.StatusComboBox.SelectedIndex));
				using (var note = new BaseWrapper.VString(mFrame.NoteMemo.Text))
				{
					transactionFilter.SetNote(note);
				}
				using (var journalNumber = new BaseWrapper.VString(mFrame.JournalNumberEdit.Text))
				{
					transactionFilter.SetJournalNumber(journalNumber);
				}
				if (!string.IsNullOrEmpty(mFrame.FromAmountNumberField.Text))
				{
					transactionFilter.SetFromAmount(mFrame.FromAmountNumberField.GetFixed());
				}
				else
				{
					transactionFilter.ClearFromAmount();
				}
				if (!string.IsNullOrEmpty(mFrame.ToAmountNumberField.Text))
				{
					transactionFilter.SetToAmount(mFrame.ToAmountNumberField.GetFixed());
				}
				else
				{
					transactionFilter.ClearToAmount();
				}
				transactionFilter.SetTransactionCostcenter(mTransactionCostcenterEnumStringList.GetEnum(mFrame.CostcenterComboBox.SelectedIndex));
				using (var description = new BaseWrapper.VString(mFrame.DescriptionEdit.Text))
				{
					transactionFilter.SetDescription(description);
				}

				var invoiceOrCreditNoteFilter = new PersonalAccWrapper.InvoiceOrCreditNoteTransactionFilter();
				try
				{
					invoiceOrCreditNoteFilter.SetTransactionFilter(transactionFilter);
					// The account is filtered only when it is loaded. The customer flag is always
					// set from IsInvoiceReceivable.
					if ((mPersonalAccountShort != null) && !(mPersonalAccountShort.IsNew()))
					{
						invoiceOrCreditNoteFilter.SetPersonalAccountShort(mPersonalAccountShort);
					}
					else
					{
						invoiceOrCreditNoteFilter.ClearPersonalAccountShort();
					}
					invoiceOrCreditNoteFilter.SetIsCustomer(IsInvoiceReceivable());
					PersonalAccWrapper.VoucherTypeEnum voucherType = mVoucherTypeStringList.GetEnum(mFrame.TransactionTypeComboBox.SelectedIndex);
					invoiceOrCreditNoteFilter.SetVoucherType(ref voucherType);
					// The result is a copy made before invoiceOrCreditNoteFilter is disposed. The caller
					// owns it and must dispose it, as GetCallback does.
					filter = new PersonalAccWrapper.InvoiceOrCreditNoteTransactionFilter(invoiceOrCreditNoteFilter);
				}
				finally
				{
					invoiceOrCreditNoteFilter.Dispose();
				}
			}
			finally
			{
				transactionFilter.Dispose();
			}
		}

		/// <summary>
		/// Returns the foreign currency of the transaction at pos when it has a rate. Otherwise it
		/// returns the helper's base currency.
		/// </summary>
		private FrameworkWrapper.VCurrency GetCurrency(int pos)
		{
			PersonalAccWrapper.InvoiceOrCreditNoteTransaction transaction = GetPos(pos);
            if (transaction.HasForeignCurrencyRate())
			{
				return transaction.GetForeignCurrencyRate().GetCurrency();
			}
			return mAccountingStateHelper.GetBaseCurrency();
		}

		/// <summary>
		/// Creates the dialog on first use and keeps it for reuse. DisposeHelper disposes it.
		/// </summary>
		private VPersonalAccountDialogs.TVSelectPersonalAccountForm GetPersonalAccountSelectionDialog()
		{
			if (mPersonalAccountSelectionDialog == null)
			{
				mPersonalAccountSelectionDialog = new VPersonalAccountDialogs.TVSelectPersonalAccountForm(mDocumentController);
			}
			return mPersonalAccountSelectionDialog;
		}

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
		{
			// DisposeHelper runs before base.Dispose(true), and the finally ensures base disposal
			// even if a member's Dispose throws.
			if (disposing)
			{
				try
				{
					DisposeHelper();
				}
				finally
				{
					base.Dispose(true);
				}
				return;
			}
			base.Dispose(false);
		}

	}
}
