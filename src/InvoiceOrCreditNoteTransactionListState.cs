/*
 * Displays invoice and credit note transactions as rows of a list grid and handles the list
 * actions for them. FillData writes one row of columns 0 to 18 for the selected transaction.
 * GridGetFormat tells the grid how to format those columns, and GetCurrency supplies the currency
 * that both use. When mOidTransaction is set, Initialize and GetBos load only that one transaction
 * instead of the base list. DeleteImpl clears that oid after each successful delete, and recovers
 * from a few error codes by asking the user for confirmation or for a cancel date.
 */
using System;
using FrameworkWrapper;
using BaseWrapper;
using NomledgerWrapper;
using PersonalAccWrapper;
using VarCom10;
using System.Collections.Generic;
using System.Data;
using System.Resources;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;

namespace VInvoiceOrCreditNoteTransaction
{
public partial class InvoiceOrCreditNoteTransactionListState : VNLAccountOpenItem.BaseTransactionListState<InvoiceOrCreditNoteTransaction, InvoiceOrCreditNoteTransactionWithBatchTotals, InvoiceOrCreditNoteTransactionWithBatchTotalsCallback, TVInvoiceOrCreditNoteTransactionListFrame>
{
	/// <summary>
	/// Sets the shared STATE_ID once per type; GetId returns it.
	/// </summary>
	static InvoiceOrCreditNoteTransactionListState()
	{
		STATE_ID = "InvoiceOrCreditNoteTransactionListState";
	}

	public override string GetId()
	{
		return STATE_ID;
	}
	/// <summary>
	/// Writes the selected transaction into grid row mPos. Any VException from the calls below is
	/// caught silently, so the row may be left partly filled. The guard is created before the try
	/// block and released in its finally block.
	/// </summary>
	public override void  FillData()
	{
		Guard guard = null;
		InvoiceOrCreditNoteTransaction transaction = null;
		PersonalAccountEntry pae = null;
		PersonalAccountEntryOpenItem paeoi = null;
		PersonalAccountEntryOpenItem paeoi2 = null;
		FinancialYear fy = null;
		VCurrency currency = null;
		VString contraAccountCode = null;
		VString diverse = null;

		if (!IsValid())
			return ;

		guard = new Guard(mDocumentController);

		try
		{
			transaction = GetSelected();

			pae = new PersonalAccountEntry(transaction.GetPersonalAccountEntry());

			mGrid.SetCellValue(0, mPos, pae.GetPersonalAccountShort().GetCode().ToString());

			// For an account that is not one-off, the name comes from the account address. For a
			// one-off account, it comes from the open item's one-off address, and only when both
			// exist; otherwise column 1 is left untouched.
			if (!pae.GetPersonalAccountShort().IsOneOffAccount())
				mGrid.SetCellValue(1, mPos, pae.GetPersonalAccountShort().GetPersonalAccountAddress().PostalAddress.Name, true);
			else if (pae.HasPersonalAccountEntryOpenItem())
			{
				paeoi = new PersonalAccountEntryOpenItem(pae.GetPersonalAccountEntryOpenItem());

				if (paeoi.HasOneOffAddress())
					mGrid.SetCellValue(1, mPos, paeoi.GetOneOffAddress().PostalAddress.Name, true);
			}

			mGrid.SetCellValue(2, mPos, mInvoiceTransactionTypeStringList.Strings[InvoiceOrCreditNoteTransactionController.GetTransactionTypeIndex(transaction)]);

			mGrid.SetCellValue(3, mPos, transaction.GetReferenceNumber().ToString());
			mGrid.SetCellValue(4, mPos, transaction.GetSequenceNumber().ToString());

			mGrid.SetCellValue(5, mPos, transaction.GetDocumentDate());
			mGrid.SetCellValue(6, mPos, transaction.GetTransactionDate());

			// The due date is written only when an open item exists.
			if (pae.HasPersonalAccountEntryOpenItem())
			{
				paeoi2 = new PersonalAccountEntryOpenItem(pae.GetPersonalAccountEntryOpenItem());

				mGrid.SetCellValue(7, mPos, paeoi2.GetDueDate());
			}

			string oidFinancialYear = transaction.GetOidFinancialYear();
			fy = new FinancialYear(GetFinancialYearByOid(ref oidFinancialYear));

			mGrid.SetCellValue(8, mPos, fy.GetCode().ToString());

			// The helper is updated first, because GetCurrency and GridGetFormat read the base
			// currency from mAccountingStateHelper.
			mAccountingStateHelper.SetDate(transaction.GetTransactionDate());
			mAccountingStateHelper.SetFinancialYear(fy);

			// Column 11 holds the base-currency total: the rate's base total for foreign-currency
			// transactions, otherwise the transaction total itself. Column 9 formats the same
			// total in the transaction's own currency.
			currency = GetCurrency(mPos);
			if (transaction.HasForeignCurrencyRate())
			{
				currency = new VCurrency(transaction.GetForeignCurrencyRate().GetCurrency());
		
				try
				{
					mGrid.SetCellValue(11, mPos, transaction.GetForeignCurrencyRate().GetBaseTotal());
				}
				catch (VException ex)
				{
				}
			}
			else
				mGrid.SetCellValue(11, mPos, transaction.GetTotal());
		
			try
			{
				mGrid.SetCellValue(9, mPos, currency.Format(transaction.GetTotal().ToDecimal()));
			}
			catch (VException ex)
			{
			}
	
			mGrid.SetCellValue(10, mPos, currency.Code);
			mGrid.SetCellValue(13, mPos, !transaction.IsUnfinished());
			mGrid.SetCellValue(14, mPos, transaction.IsJournalized());
			mGrid.SetCellValue(15, mPos, transaction.IsCancelled());

			mGrid.SetCellValue(16, mPos, transaction.GetJournalNumber().ToString());
			mGrid.SetCellValue(17, mPos, transaction.GetCreatorId());

			mGrid.SetCellValue(12, mPos, transaction.GetNote().ToString());

			contraAccountCode = new VString(transaction.GetContraAccountCode());
			// The contra code "DIVERSE" is shown as localized string 4 rather than the raw code.
			diverse = new VString("DIVERSE");
			if (contraAccountCode.IsEqual(diverse))
				mGrid.SetCellValue(18, mPos, mStringList.Strings[4]);
			else
				mGrid.SetCellValue(18, mPos, contraAccountCode.ToString());
		}
		catch (VException ex)
		{
		}
		finally
		{
			if (diverse != null)
				diverse.Dispose();
			if (contraAccountCode != null)
				contraAccountCode.Dispose();
			if (paeoi != null)
				paeoi.Dispose();
			if (paeoi2 != null)
				paeoi2.Dispose();
			if (fy != null)
				fy.Dispose();
			if (pae != null)
				pae.Dispose();

			guard.Dispose();
		}
	}

	/// <summary>
	/// New transactions have no batch yet, so no callback is returned; otherwise the batch lookup
	/// uses the receivable flag set by SetInvoiceReceivable.
	/// </summary>
	public override InvoiceOrCreditNoteTransactionWithBatchTotalsCallback GetCallback()
	{
		if (mDataSource.GetSelected().IsNew())
			return null;
		return InvoiceOrCreditNoteTransaction.GetBatchTransactions(mDataSource.GetSelected(), IsInvoiceReceivable());
	}

	public override void  UpdateActions()
	{
		mFrame.DetailAction.Enabled = mDocumentController.IsStateEnabled(StateNavigation.NEXT_STATE);
		mFrame.NewAction.Enabled = IsCreateable();
		mFrame.DeleteAction.Enabled = IsDeleteable();
		mFrame.ReverseAction.Enabled = IsCancellable();		
	}

	/// <summary>
	/// Columns 5 to 7 are dates, 9 and 11 are decimals, 13 to 15 are booleans, and the rest stay
	/// F_NONE.
	/// </summary>
	public override void  GridGetFormat(int col, int row, ref VFormatType Format, ref int DecimalPlaces)
	{
		Format = VFormatType.F_NONE;

		switch (col)
		{
			case 5:
			case 6:
			case 7:
				Format = VFormatType.F_DATE;
				break;

			case 9:
				Format = VFormatType.F_DECIMAL;

				if (IsValid(row))
				{
					// The decimal count is the negated currency DecimalPlaces, clamped at zero.
					// For example, -2 gives 2 places, while 1 gives -1 and becomes 0. Invalid rows
					// always get 0.
					DecimalPlaces = -GetCurrency(row).DecimalPlaces;
	
					if (DecimalPlaces < 0)
						DecimalPlaces = 0;
				}
				else
					DecimalPlaces = 0;
				break;

			case 11:
				Format = VFormatType.F_DECIMAL;

				if (IsValid(row))
				{
					// Column 11 uses the base currency for every row, matching the base total
					// written in FillData.
					DecimalPlaces = -mAccountingStateHelper.GetBaseCurrency().DecimalPlaces;
					
					if (DecimalPlaces < 0)
						DecimalPlaces = 0;
				}
				else
					DecimalPlaces = 0;

				break;

			case 13:
			case 14:
			case 15:
				Format = VFormatType.F_BOOLEAN;
				break;
		}
	}
	/// <summary>
	/// Header 0 reads Debtor or Creditor depending on the receivable flag before the base locale
	/// update runs.
	/// </summary>
	public override void EndLocaleUpdate()
	{
		if (mIsInvoiceReceivable)
			mGrid.SetHeaderText(0, mPATypeStringList.GetString(PersonalAccountTypeEnum.Debtor));
		else
			mGrid.SetHeaderText(0, mPATypeStringList.GetString(PersonalAccountTypeEnum.Creditor));

		base.EndLocaleUpdate();
	}
	public override BaseWrapper.VPrintCallback GetPrintCallback()
	{
		return GetSelected().GetNominalTransactionBase().Print(mPrintType, mPrintHelper.GetReportExportFormat());
	}
	public override bool IsPrintable()
	{
		return IsValid() && ! GetSelected().IsNew();
	}
	public void  SetPrintType(PrintDocumentTypeEnum printType)
	{
		mPrintType = printType;
	}
	/// <summary>
	/// mCancelSave is reset before base.Save so that only a cancel raised during this save counts.
	/// On a cancel, saving is enabled again and InternalException("Cancel") aborts the caller.
	/// </summary>
	public override void  Save()
	{
		VWaitCursor waitCursor = new VWaitCursor();

		try
		{
			mCancelSave = false;

			base.Save();

			if (mCancelSave)
			{
                EnableSave();
				throw new BaseWrapper.InternalException("Cancel");
			}
		}
		finally
		{
			waitCursor.Dispose();
		}
	}
	public bool IsArchiveEnabled()
	{
	    // Archiving is off when running in Semiramis without a base URL. Otherwise it needs the
	    // ARFA02 licence and a valid, already stored selection.
	    if (Priravio.Instance().IsRunningInSemiramis() && string.IsNullOrEmpty(Config.GetConfig().GetSemiramisBaseUrl()))
	    {
	        return false;
	    }

	    if (LicenseAndISWInfo.GetLicenseAndISWInfo().IsLicensed("ARFA02") && IsValid() && ! GetSelected().IsNew())
			return true;
		return false;
	}
	public void  SetOidTransaction(BaseWrapper.ObjectID oidTransaction)
	{
		mOidTransaction.Assign(oidTransaction);
	}
	/// <summary>
	/// When a transaction oid is set, loading happens only once: if mBos is already filled, nothing
	/// reloads. Without an oid, the base initialization runs.
	/// </summary>
	public  override void  Initialize()
	{
		if (!mOidTransaction.IsEmpty())
		{
			if (mBos == null || mBos.Count == 0)
			{
				CheckCompany();

				Load();
			}
		}
		else
            		base.Initialize();
	}
	/// <summary>
	/// Returns null when no oid is set. Otherwise it returns a one-element list holding a new
	/// wrapper around the fetched transaction; the temporary wrapper is disposed either way.
	/// </summary>
	public override System.Collections.Generic.List<InvoiceOrCreditNoteTransaction> GetBos()
	{
		System.Collections.Generic.List<InvoiceOrCreditNoteTransaction> result = null;

		if (!mOidTransaction.IsEmpty())
		{
			InvoiceOrCreditNoteTransaction transaction = new InvoiceOrCreditNoteTransaction(InvoiceOrCreditNoteTransaction.GetInvoiceOrCreditNoteTransaction(mOidTransaction.ToString()));

			try
			{
				result = new List<InvoiceOrCreditNoteTransaction>();
				result.Add( new InvoiceOrCreditNoteTransaction(transaction));
			}
			finally
			{
				transaction.Dispose();
			}
		}

		return result;
	}

	/// <summary>
	/// Tries a plain delete first and falls back to special paths for three error cases. Any other
	/// exception is rethrown. After every successful delete, the oid is cleared so Initialize and
	/// GetBos stop targeting the deleted transaction.
	/// </summary>
	public override void  DeleteImpl()
	{
		// Receives the user-chosen cancel date; released in the outer finally on every path.
		VDate selectDate = new VDate(VDate.EMPTYDATE);

		try
		{
			try
			{
				base.DeleteImpl();

				using (BaseWrapper.ObjectID emptyOid = new BaseWrapper.ObjectID(""))
					SetOidTransaction(emptyOid);
			}
			catch (BaseWrapper.VException ex)
			{
				// && binds tighter than ||, so this matches Transaction 326 or OpenItem 107. Both
				// lead to a confirmation prompt to delete while resetting allocations.
				if (ex.Domain() == "Transaction" && ex.ErrorNumber() == 326 || ex.Domain() == "OpenItem" && ex.ErrorNumber() == 107)
				{
					if (VarCom10.TVMessageDialog.MessageDlg(mStringList.Strings[0] + "\n" + mStringList.Strings[1], MessageBoxIcon.Question, MessageBoxButtons.OKCancel, 0) == DialogResult.OK)
					{
						RetrieveData();
	
						// Captured after RetrieveData so the selection can be reassigned from it
						// before the dated retry below.
						InvoiceOrCreditNoteTransaction transaction = GetSelected();

						try
						{
							GetSelected().DeleteWithResetAllocation(VDate.EMPTYDATE, "");

							using (BaseWrapper.ObjectID emptyOid = new BaseWrapper.ObjectID(""))
								SetOidTransaction(emptyOid);
						}
						catch (BaseWrapper.VException retryEx)
						{
							// Error 416 on the reset-allocation delete means a cancel date is
							// needed. The user picks a date and financial year, and the delete is
							// repeated with them. Other errors propagate.
							if (retryEx.Domain() == "Transaction" && retryEx.ErrorNumber() == 416)
							{
								mDocumentController.ShowException(retryEx);
		
								GetSelectCancelDate().SetCompanyShort(mStateHelper.GetCompanyShort());
								GetSelectCancelDate().ShowDialog();

								VDate selectCancelDate = null;
								GetSelectCancelDate().GetDate(ref selectCancelDate);

								try
								{
									selectDate.Assign(selectCancelDate);
								}
								finally
								{
									selectCancelDate.Dispose();
								}

								FinancialYear financialYear = null;
								GetSelectCancelDate().GetFinancialYear(ref financialYear);

								try
								{
									GetSelected().Assign(transaction);
									GetSelected().DeleteWithResetAllocation(selectDate, financialYear.GetObjectID());

									using (BaseWrapper.ObjectID emptyOid = new BaseWrapper.ObjectID(""))
										SetOidTransaction(emptyOid);
								}
								finally
								{
									financialYear.Dispose();
								}
							}
							else
								throw;
						}
					}
					else
						throw new BaseWrapper.InternalException();
				}
				else if (ex.Domain() == "Transaction" && ex.ErrorNumber() == 416)
				{
					mDocumentController.ShowException(ex);
		
					GetSelectCancelDate().SetCompanyShort(mStateHelper.GetCompanyShort());
					GetSelectCancelDate().ShowDialog();

					VDate cancelDate = null;
					GetSelectCancelDate().GetDate(ref cancelDate);

					try
					{
						selectDate.Assign(cancelDate);
					}
					finally
					{
						cancelDate.Dispose();
					}

					FinancialYear cancelFinancialYear = null;
					GetSelectCancelDate().GetFinancialYear(ref cancelFinancialYear);

					try
					{
						GetSelected().Delete(selectDate, cancelFinancialYear.GetObjectID());

						using (BaseWrapper.ObjectID emptyOid = new BaseWrapper.ObjectID(""))
							SetOidTransaction(emptyOid);
					}
					finally
					{
						cancelFinancialYear.Dispose();
					}
				}
				else
					throw;               
			}
		}
		finally
		{
			selectDate.Dispose();
		}
	}

	public override void  RepostImpl(NomledgerWrapper.CancelData cancelData)
	{
		GetSelected().Repost(cancelData, false);
	}
	/// <summary>
	/// Both totals overrides are empty, so this list shows no batch totals.
	/// </summary>
	public override void  UpdateTotals(InvoiceOrCreditNoteTransactionWithBatchTotals totals)
	{}
	public override void  UpdateTotals(InvoiceOrCreditNoteTransaction transaction)
	{}
	public override string GetOidOfBatchFromBooking()
	{
		return GetSelected().GetOidBatch();
	}
	/// <summary>
	/// Stores the receivable flag and updates header 0 at once, as EndLocaleUpdate does.
	/// </summary>
	public void  SetInvoiceReceivable(System.Boolean b)
	{
		mIsInvoiceReceivable = b;

		if (mIsInvoiceReceivable)
			mGrid.SetHeaderText(0, mPATypeStringList.GetString(PersonalAccountTypeEnum.Debtor));
		else
			mGrid.SetHeaderText(0, mPATypeStringList.GetString(PersonalAccountTypeEnum.Creditor));
	}
	public System.Boolean IsInvoiceReceivable()
	{
		return mIsInvoiceReceivable;
	}

	/// <summary>
	/// Returns a new VCurrency on each call: the foreign-rate currency if the transaction has one,
	/// otherwise the base currency from mAccountingStateHelper.
	/// </summary>
	private VCurrency GetCurrency(int pos)
	{
		InvoiceOrCreditNoteTransaction transaction = GetPos(pos);

		VCurrency currency; 
		if (transaction.HasForeignCurrencyRate())
			currency = new VCurrency(transaction.GetForeignCurrencyRate().GetCurrency());
		else
			currency = new VCurrency(mAccountingStateHelper.GetBaseCurrency());
		return currency;
	}

	#region Dispose stuff
	/// <summary>
	/// Detaches this state from the frame, then disposes the owned wrappers, skipping any that are
	/// null.
	/// </summary>
	private void ReleaseResources()
	{
		mFrame.SetState(null);
		mSemiramisJumpDialog?.Dispose();
		mInvoiceTransactionTypeStringList?.Dispose();
		mPATypeStringList?.Dispose();
		mOidTransaction?.Dispose();
	}

    /// <summary>
    /// Owned resources are released only on explicit disposal. base.Dispose runs in a finally
    /// block, so it runs even if releasing fails.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
	protected override void Dispose(System.Boolean disposing)
	{
		if (disposing)
		{
		   try
		   {
				ReleaseResources();
			}
			finally
			{
				base.Dispose(true);
			}
		}

		else
		{
			base.Dispose(false);
		}
	}
	#endregion

}
}
