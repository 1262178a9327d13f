/*
 * Keeps an editable grid of instalments (open items) for an invoice or credit note entry, with one
 * grid row per OpenItemData in mBos. The columns hold the percentage share, amount, term of
 * payment, up to three discounts (days, percent, date), due date, payment type, bank, details and
 * note. GetBos reads the instalments from the parent's personal account entry, and SetInstalments
 * writes them back. FillData copies the selected item into grid row mPos, RetrieveData copies an
 * edited row back, and GridSetSelected runs both before moving to another row. Edits recompute
 * dependent cells against the parent's base amount and value date, and UpdateHeadline shows the
 * row count and the amount not yet allocated in the parent's frame. The bank column stays blank
 * until SetPersonalAccountDefaults builds the bank list from the parent's personal account.
 */
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using BaseWrapper;
using FrameworkWrapper;
using PersonalAccWrapper;
using VarCom10;
using VPersonalAccStringLists;
namespace VInvoiceOrCreditNoteTransaction
{
	/// <summary>
	/// Rows of the grid and entries of mBos share an index, and mPos is the selected one. Row 0
	/// holds the entry's first open item, which IsDeleteable never allows to be deleted.
	/// </summary>
	public class InvoiceOrCreditNoteInstalmentListState : VNewListState<OpenItemData, EmptyData>
	{
		/// <summary>
		/// Lets GridAutoAddRow hand the row index to the frame through BeginInvoke, so
		/// GridAutoInsert runs later instead of inside the grid's own callback.
		/// </summary>
		private delegate void GridAutoInsertDelegate(int row);

		private TVInvoiceOrCreditNoteInstalmentListFrame mFrame;

		private InvoiceOrCreditNoteTransactionDetailState mParent;

		/// <summary>
		/// Fetched lazily by GetTermsOfPaymentStringList and shared with the document controller,
		/// so DisposeMembers does not dispose it.
		/// </summary>
		private TermOfPaymentStringListBase mTermsOfPaymentStringList;

		private PaymentTypeStringList mPaymentTypeStringList;

		/// <summary>
		/// Null until SetPersonalAccountDefaults runs, which disposes the old list and builds a new
		/// one each time it is called.
		/// </summary>
		private BankAddressStringList mBankAddressStringList;

		/// <summary>
		/// Position in mBankAddressStringList of the account's default bank. It is 0 when the
		/// parent's payment type is the enum default or the lookup throws, and SetDefaults assigns
		/// a bank only when the index is above 0.
		/// </summary>
		private int mDefaultBankIndex;

		/// <summary>
		/// Set only by SetIsEditable, and gates creating rows, deleting rows and editing any cell.
		/// </summary>
		private bool mEnabled;

		public static string STATE_ID = "InvoiceOrCreditNoteInstalmentListState";

		public InvoiceOrCreditNoteInstalmentListState(TVInvoiceOrCreditNoteInstalmentListFrame frame, VDocumentController controller, InvoiceOrCreditNoteTransactionDetailState parent)
			: base(controller, frame.Grid)
		{
			mFrame = frame;
			mParent = parent;
			mPaymentTypeStringList = new PaymentTypeStringList();
			mBos = new List<OpenItemData>();
		}

		/// <summary>
		/// Detaches the frame from this state and disposes the two string lists created by this
		/// class.
		/// </summary>
		private void DisposeMembers()
		{
			mFrame.SetState(null);
			PaymentTypeStringList paymentTypes = mPaymentTypeStringList;
			if (paymentTypes != null)
			{
				paymentTypes.Dispose();
			}
			BankAddressStringList bankAddresses = mBankAddressStringList;
			if (bankAddresses != null)
			{
				bankAddresses.Dispose();
			}
		}

		public override TVTranslator GetTranslator()
		{
			return mFrame.ListTranslator;
		}

		public override void Initialize()
		{
			// Both registrations happen before Load, so grid callbacks raised while loading
			// already reach this state.
			mFrame.SetState(this);
			mGrid.SetState(this);
			// The drop-down columns: terms of payment (2) and payment type (13); the banks (14)
			// follow the account in SetPersonalAccountDefaults.
			mGrid.SetColumnItems(2, GetTermsOfPaymentStringList().Strings);
			mGrid.SetColumnItems(13, mPaymentTypeStringList.Strings);
			Load();
			// When no valid position results from loading, -1 marks that no row is selected.
			if (!IsValid())
			{
				mPos = -1;
			}
			// The document's actions are refreshed first, then this list's New and Delete actions
			// and the headline totals.
			mDocumentController.UpdateActions();
			UpdateActions();
			UpdateHeadline();
		}

		/// <summary>
		/// Writes the selected item into grid row mPos, columns 0 to 16, and returns early without
		/// a valid selection. The work runs under a Guard on the document controller, which is
		/// disposed in the finally block.
		/// </summary>
		public override void FillData()
		{
			int percentScale = 100;
			List<OpenItemDiscount> discounts = null;
			OpenItemData selected = null;
			VFixed baseAmount = null;
			if (!IsValid())
			{
				return;
			}
			Guard guard = new Guard(mDocumentController);
			try
			{
				selected = GetSelected();
				mParent.mFrame.VForeignAmountRateBaseAmountPanel1.GetAmount(ref baseAmount);
				try
				{
					// Column 0 is the share of the base amount in percent, amount * 100 / base.
					// For example, 250 of 1000 gives 25. With a zero base, the cell is left as it
					// was.
					if (baseAmount != 0)
					{
						decimal scaledAmount = selected.Amount * percentScale;
						VFixed divisor = new VFixed(baseAmount);
						VFixed share = new VFixed(scaledAmount / divisor);
						mGrid.SetCellValue(0, mPos, share);
					}
					mGrid.SetCellValue(1, mPos, selected.Amount);
					if (selected.HasOidTermOfPayment)
					{
						try
						{
							// An unknown term oid throws VException, and the cell then shows a
							// blank.
							mGrid.SetCellValue(2, mPos, GetTermsOfPaymentStringList().GetStringByOid(selected.OidTermOfPayment));
						}
						catch (VException)
						{
							mGrid.SetCellValue(2, mPos, " ");
						}
					}
					discounts = selected.Discounts;
					// Discounts map to the fixed column triples 3–5, 6–8 and 9–11. A fourth
					// discount is not shown, and with fewer discounts the remaining triples are
					// left untouched.
					if (discounts.Count > 0)
					{
						mGrid.SetCellValue(3, mPos, discounts[0].DueDays);
						mGrid.SetCellValue(4, mPos, discounts[0].Percent);
						mGrid.SetCellValue(5, mPos, discounts[0].Date);
					}
					if (discounts.Count > 1)
					{
						mGrid.SetCellValue(6, mPos, discounts[1].DueDays);
						mGrid.SetCellValue(7, mPos, discounts[1].Percent);
						mGrid.SetCellValue(8, mPos, discounts[1].Date);
					}
					if (discounts.Count > 2)
					{
						mGrid.SetCellValue(9, mPos, discounts[2].DueDays);
						mGrid.SetCellValue(10, mPos, discounts[2].Percent);
						mGrid.SetCellValue(11, mPos, discounts[2].Date);
					}
					NetHelpers.delVec(ref discounts);
					mGrid.SetCellValue(12, mPos, selected.DueDate);
					mGrid.SetCellValue(13, mPos, mPaymentTypeStringList.GetString(selected.PaymentType));
					try
					{
						// The bank comes from the stored bank, otherwise from the default bank
						// index. It is blank while no bank list exists or when the lookup throws.
						if (mBankAddressStringList != null)
						{
							if (selected.HasBankAddress)
							{
								mGrid.SetCellValue(14, mPos, mBankAddressStringList.GetString(selected.BankAddress));
							}
							else
							{
								mGrid.SetCellValue(14, mPos, mBankAddressStringList.GetString(ref mDefaultBankIndex));
							}
						}
						else
						{
							mGrid.SetCellValue(14, mPos, " ");
						}
					}
					catch (VException)
					{
						mGrid.SetCellValue(14, mPos, " ");
					}
					mGrid.SetCellValue(15, mPos, selected.Details);
					mGrid.SetCellValue(16, mPos, selected.OpenItemNote);
				}
				finally
				{
					baseAmount?.Dispose();
				}
			}
			finally
			{
				guard?.Dispose();
			}
		}

		/// <summary>
		/// Reverse of FillData, running only for a valid row with pending changes. Column 0 is not
		/// read back, since it is derived from the amount.
		/// </summary>
		public override void RetrieveData()
		{
			OpenItemData openItemData = null;
			OpenItemDiscount discount1;
			List<OpenItemDiscount> discounts = null;
			discount1 = null;
			OpenItemDiscount discount2 = null;
			OpenItemDiscount discount3 = null;
			if (IsValid() && mChanged)
			{
				openItemData = GetSelected();
				openItemData.Amount = mGrid.GetCellValueAsFixed(1, mPos).ToDecimal();
				// A blank term cell clears the term of payment; otherwise the displayed string is
				// looked up in the terms list.
				if (!string.IsNullOrEmpty(mGrid.GetCellValueAsString(2, mPos).Trim()))
				{
					openItemData.OidTermOfPayment = GetTermsOfPaymentStringList().GetObject(mGrid.GetCellValueAsString(2, mPos)).GetObjectID();
				}
				else
				{
					openItemData.OidTermOfPayment = null;
				}
				discounts = new List<OpenItemDiscount>();
				// A discount slot is stored when it or any later slot has days above 0, so the
				// list stays in column order without gaps. For example, days only in column 6 give
				// two discounts, the first one with 0 days.
				if (mGrid.GetCellValueAsInt(3, mPos) > 0 || mGrid.GetCellValueAsInt(6, mPos) > 0 || mGrid.GetCellValueAsInt(9, mPos) > 0)
				{
					discount1 = new OpenItemDiscount();
					discount1.DueDays = mGrid.GetCellValueAsInt(3, mPos);
					discount1.Percent = mGrid.GetCellValueAsFixed(4, mPos).ToDecimal();
					discount1.Date = mGrid.GetCellValueAsVDate(5, mPos).ToDateTime();
					discounts.Add(discount1);
				}
				if (mGrid.GetCellValueAsInt(6, mPos) > 0 || mGrid.GetCellValueAsInt(9, mPos) > 0)
				{
					discount2 = new OpenItemDiscount();
					discount2.DueDays = mGrid.GetCellValueAsInt(6, mPos);
					discount2.Percent = mGrid.GetCellValueAsFixed(7, mPos).ToDecimal();
					discount2.Date = mGrid.GetCellValueAsVDate(8, mPos).ToDateTime();
					discounts.Add(discount2);
				}
				if (mGrid.GetCellValueAsInt(9, mPos) > 0)
				{
					discount3 = new OpenItemDiscount();
					discount3.DueDays = mGrid.GetCellValueAsInt(9, mPos);
					discount3.Percent = mGrid.GetCellValueAsFixed(10, mPos).ToDecimal();
					discount3.Date = mGrid.GetCellValueAsVDate(11, mPos).ToDateTime();
					discounts.Add(discount3);
				}
				openItemData.Discounts = discounts;
				NetHelpers.delVec(ref discounts);
				openItemData.DueDate = mGrid.GetCellValueAsVDate(12, mPos).ToDateTime();
				// The payment type is mapped back from its displayed text.
				openItemData.PaymentType = mPaymentTypeStringList.GetEnum(mGrid.GetCellValueAsString(13, mPos));
				// A blank bank cell clears the bank.
				if (!string.IsNullOrEmpty(mGrid.GetCellValueAsString(14, mPos).Trim()))
				{
					openItemData.BankAddress = mBankAddressStringList.GetObject(mGrid.GetCellValueAsString(14, mPos));
				}
				else
				{
					openItemData.BankAddress = null;
				}
				openItemData.Details = mGrid.GetCellValueAsVString(15, mPos);
				openItemData.OpenItemNote = mGrid.GetCellValueAsVString(16, mPos);
			}
		}

		public override string GetId()
		{
			return STATE_ID;
		}

		/// <summary>
		/// Builds the list from the parent's personal account entry: the first open item at index
		/// 0, then the further ones in order. It returns an empty list when the entry has no open
		/// item part, and an InternalException is swallowed, returning whatever was collected
		/// before it.
		/// </summary>
		public override List<OpenItemData> GetBos()
		{
			List<OpenItemData> list = new List<OpenItemData>();
			PersonalAccountEntry personalAccountEntry = new PersonalAccountEntry();
			try
			{
				try
				{
					personalAccountEntry.Assign(mParent.GetBo().GetPersonalAccountEntry());
					PersonalAccountEntryOpenItem personalAccountEntryOpenItem = new PersonalAccountEntryOpenItem();
					try
					{
						if (personalAccountEntry.HasPersonalAccountEntryOpenItem())
						{
							personalAccountEntryOpenItem.Assign(personalAccountEntry.GetPersonalAccountEntryOpenItem());
							list.Add(new OpenItemData(personalAccountEntryOpenItem.GetFirstOpenItem()));
							for (int i = 0; i < personalAccountEntryOpenItem.GetOpenItemDatas().Count; i++)
							{
								list.Add(new OpenItemData(personalAccountEntryOpenItem.GetOpenItemDatas()[i]));
							}
						}
					}
					finally
					{
						personalAccountEntryOpenItem?.Dispose();
					}
				}
				catch (InternalException)
				{
				}
			}
			finally
			{
				personalAccountEntry?.Dispose();
			}
			return list;
		}

		/// <summary>
		/// Saves the current row, then deletes zero-amount instalments from the end backwards so
		/// that deletions do not shift indexes still to be visited. Index 0 is never deleted. The
		/// rows are then written back into the parent's entry, and any InternalException during the
		/// write-back is swallowed.
		/// </summary>
		public void SetInstalments()
		{
			RetrieveData();
			for (int index = mBos.Count - 1; index >= 1; index--)
			{
				if (mBos[index].Amount == 0m)
				{
					mPos = index;
					Delete();
				}
			}
			try
			{
				PersonalAccountEntry personalAccountEntry = new PersonalAccountEntry(mParent.GetBo().GetPersonalAccountEntry());
				try
				{
					PersonalAccountEntryOpenItem personalAccountEntryOpenItem = new PersonalAccountEntryOpenItem();
					try
					{
						if (personalAccountEntry.HasPersonalAccountEntryOpenItem())
						{
							personalAccountEntryOpenItem.Assign(personalAccountEntry.GetPersonalAccountEntryOpenItem());
						}
						if (mBos.Count > 0)
						{
							List<OpenItemData> list = BaseFunctions.copyVectorOfPointers(mBos);
							// Element 0 becomes the first open item and is then disposed and
							// removed, so the remaining elements become the further open items.
							personalAccountEntryOpenItem.SetFirstOpenItem(list[0]);
							IDisposable disposable = list[0] as IDisposable;
							if (disposable != null)
							{
								disposable.Dispose();
							}
							list.RemoveAt(0);
							personalAccountEntryOpenItem.SetOpenItemDatas(list);
							NetHelpers.delVec(ref list);
						}
						else
						{
							// With no rows at all, the further open items are set to null.
							personalAccountEntryOpenItem.SetOpenItemDatas(null);
						}
						personalAccountEntry.SetPersonalAccountEntryOpenItem(personalAccountEntryOpenItem);
						mParent.GetBo().SetPersonalAccountEntry(personalAccountEntry);
					}
					finally
					{
						personalAccountEntryOpenItem?.Dispose();
					}
				}
				finally
				{
					personalAccountEntry?.Dispose();
				}
			}
			catch (InternalException)
			{
			}
		}

		/// <summary>
		/// A changed row is a change of the entry, so the entry can be saved.
		/// </summary>
		public override void EnableSave()
		{
			base.EnableSave();
			mParent.EnableSave();
		}

		public override void UpdateActions()
		{
			mFrame.NewAction.Enabled = IsCreateable();
			mFrame.DeleteAction.Enabled = IsDeleteable();
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool IsCreateable()
		{
			return mEnabled;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool IsDeleteable()
		{
			// mPos > 0 keeps the first instalment undeletable.
			return IsValid() && mPos > 0 && mEnabled;
		}

		public override void DoCreate()
		{
			base.DoCreate();
			// A new row receives the parent's payment type and the default bank before it is
			// shown.
			SetDefaults(GetSelected());
			FillData();
			mParent.EnableSave();
			UpdateActions();
			UpdateHeadline();
		}

		public override void Delete()
		{
			base.Delete();
			mParent.EnableSave();
			mDocumentController.UpdateActions();
			UpdateActions();
			UpdateHeadline();
			// The list is never left empty: deleting the last row creates a fresh one.
			if (mBos.Count == 0)
			{
				Create();
			}
		}

		/// <summary>
		/// Deleting stores nothing here; the rows reach the entry only through SetInstalments.
		/// </summary>
		public override void DeleteImpl()
		{
		}

		/// <summary>
		/// Sets the number of rates to mBos.Count and sums column 1 over all grid rows, so unsaved
		/// edits count too. It shows base minus sum as the remaining amount; for example, base 1000
		/// with rows of 400 and 350 shows 250.
		/// </summary>
		public void UpdateHeadline()
		{
			VFixed baseAmount = null;
			mParent.mFrame.NumberOfRatesNumberField.SetInt(mBos.Count);
			VFixed total = new VFixed(0);
			try
			{
				for (int rowIndex = 0; rowIndex < mGrid.GetRowCount(); rowIndex++)
				{
					VFixed cellAmount = new VFixed(mGrid.GetCellValueAsFixed(1, rowIndex));
					VFixed previousTotal = new VFixed(total);
					total.op_Assign(previousTotal + cellAmount);
				}
				mParent.mFrame.VForeignAmountRateBaseAmountPanel1.GetAmount(ref baseAmount);
				VFixed totalCopy = new VFixed(total);
				mParent.mFrame.AmountNumberField.SetFixed(baseAmount - totalCopy);
			}
			finally
			{
				total?.Dispose();
				baseAmount?.Dispose();
			}
		}

		/// <summary>
		/// Rebuilds the bank drop-down for the parent's current personal account. For a new entry,
		/// it applies the defaults to the first instalment and redraws row 0.
		/// </summary>
		public void SetPersonalAccountDefaults()
		{
			BankAddressStringList bankAddressStringList = mBankAddressStringList;
			if (bankAddressStringList != null)
			{
				bankAddressStringList.Dispose();
			}
			mBankAddressStringList = new BankAddressStringList(mParent.mPersonalAccount, true);
			mGrid.SetColumnItems(14, mBankAddressStringList.Strings);
			try
			{
				// The account's default bank is used only when the parent's payment type is not
				// the enum's default value; otherwise, or if the lookup throws, the index is 0.
				if (mParent.mImpl.GetPaymentType() != default(PaymentTypeEnum))
				{
					mDefaultBankIndex = mBankAddressStringList.GetIndex(mParent.mPersonalAccount.GetDefaultBankAddress());
				}
				else
				{
					mDefaultBankIndex = 0;
				}
			}
			catch (VException)
			{
				mDefaultBankIndex = 0;
			}
			try
			{
				if (mParent.GetBo().IsNew() && mBos.Count > 0)
				{
					SetDefaults(mBos[0]);
					mPos = 0;
					FillData();
				}
			}
			catch (InternalException)
			{
			}
		}

		public void SetIsEditable([MarshalAs(UnmanagedType.U1)] bool enable)
		{
			mEnabled = enable;
		}

		/// <summary>
		/// Replaces all rows with `number` instalments splitting the base amount. Each row gets
		/// base / number, and the last row takes whatever is left in remaining, so the amounts add
		/// up to the base. A number of 0 leaves the list empty.
		/// </summary>
		public void DefaultInstalments(int number)
		{
			VFixed remaining = null;
			Guard guard = new Guard(mDocumentController);
			try
			{
				ClearBos();
				mParent.mFrame.VForeignAmountRateBaseAmountPanel1.GetAmount(ref remaining);
				try
				{
					VFixed instalment = new VFixed();
					try
					{
						if (number > 0)
						{
							VFixed remainingCopy = new VFixed(remaining);
							instalment.op_Assign(remainingCopy / number);
						}
						mGrid.BeginUpdate();
						for (int i = 0; i < number; i++)
						{
							// The last instalment takes the remainder rather than another equal
							// share, so any rest from the division lands there.
							if (i + 1 == number)
							{
								instalment.op_Assign(remaining);
							}
							Create();
							GetSelected().Amount = instalment.ToDecimal();
							// The first instalment falls due on the entry's due date, each further one the
							// instalment term's days after the one before.
							GetSelected().DueDate = mParent.mFrame.DueDateDateField.GetVDate().AddDay(i * mParent.mFrame.TermOfPaymentField1.GetTermOfPayment().GetInstalmentDays()).ToDateTime();
							FillData();
							VFixed rounded = new VFixed(instalment.op_Subscript(2));
							VFixed previousRemaining = new VFixed(remaining);
							// Reduces remaining by instalment.op_Subscript(2), the value the next
							// rows are counted from.
							remaining.op_Assign(previousRemaining - rounded);
						}
						mGrid.EndUpdate();
						UpdateHeadline();
						// The grid is refilled under BeginUpdate/EndUpdate, and the selection is
						// then reset to row 0.
						mGrid.SelectCellAt(0, 0);
						mPos = 0;
					}
					finally
					{
						instalment?.Dispose();
					}
				}
				finally
				{
					remaining?.Dispose();
				}
			}
			finally
			{
				guard?.Dispose();
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool GridSetSelected(int pos)
		{
			// While the document controller is in an update, selection changes are ignored and
			// false is returned. Otherwise the row at the old mPos is saved and redrawn before
			// mPos moves.
			if (!mDocumentController.IsInUpdate())
			{
				RetrieveData();
				FillData();
				if (pos != mPos)
				{
					mPos = pos;
				}
				mDocumentController.UpdateActions();
				return true;
			}
			return false;
		}

		/// <summary>
		/// Percent: 2 decimals, positive only. Amount: 2 decimals, any sign. Discount days: 0
		/// decimals. Discount percents: 3 decimals. Discount dates are optional, and the due date
		/// is required. Other columns and invalid rows get no formatter.
		/// </summary>
		public override VCellFormatter GridGetCellFormatter(int col, int row)
		{
			VDateCellFormatter dateFormatter = new VDateCellFormatter();
			VFixedCellFormatter fixedFormatter = new VFixedCellFormatter();
			if (!IsValid(row))
			{
				return null;
			}
			fixedFormatter.SetPositiveValuesOnly(true);
			switch (col)
			{
			case 0:
				fixedFormatter.SetDecimalPlaces(2);
				return fixedFormatter;
			case 1:
				fixedFormatter.SetPositiveValuesOnly(false);
				fixedFormatter.SetDecimalPlaces(2);
				return fixedFormatter;
			case 3:
			case 6:
			case 9:
				fixedFormatter.SetDecimalPlaces(0);
				return fixedFormatter;
			case 4:
			case 7:
			case 10:
				fixedFormatter.SetDecimalPlaces(3);
				return fixedFormatter;
			case 5:
			case 8:
			case 11:
				dateFormatter.SetInputRequired(false);
				return dateFormatter;
			case 12:
				dateFormatter.SetInputRequired(true);
				return dateFormatter;
			default:
				return null;
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool GridIsCellEditable(int col, int row)
		{
			if (!mEnabled)
			{
				return false;
			}
			switch (col)
			{
			case 3:
			case 4:
			case 5:
			case 6:
			case 7:
			case 8:
			case 9:
			case 10:
			case 11:
			case 12:
				// Discount and due date cells are editable only while the term cell is blank,
				// since choosing a term fills them in GridComboBoxDataChanged.
				return string.IsNullOrEmpty(mGrid.GetCellValueAsString(2, row).Trim());
			default:
				return true;
			}
		}

		/// <summary>
		/// Validates an edited cell against the base amount and value date and fills the cells that
		/// depend on it. It sets valid to false to reject the input.
		/// </summary>
		public override void GridEditorExit(int col, int row, ref string value, ref bool valid)
		{
			VFixed baseAmount = null;
			mParent.mFrame.VForeignAmountRateBaseAmountPanel1.GetAmount(ref baseAmount);
			try
			{
				if (col == 0)
				{
					VFixed percent = new VFixed(FixedHelper.GetDbFixed(value));
					try
					{
						// The percent must lie between 0 and 100. The amount is then percent *
						// base / 100; for example, 25 of 1000 gives 250. It is rejected if it goes
						// past the base in the base's direction.
						if (percent < 0 || percent > 100)
						{
							valid = false;
							return;
						}
						VFixed amount = new VFixed(new VFixed(percent * baseAmount) / 100);
						try
						{
							if ((baseAmount > 0 && amount > baseAmount) || (baseAmount < 0 && amount < baseAmount))
							{
								valid = false;
							}
							else
							{
								mGrid.SetCellValue(1, row, new VFixed(amount));
								UpdateHeadline();
							}
						}
						finally
						{
							amount?.Dispose();
						}
					}
					finally
					{
						percent?.Dispose();
					}
				}
				else if (col == 1)
				{
					VFixed amount = new VFixed(FixedHelper.GetDbFixed(value));
					try
					{
						// Amounts larger than the base amount, whatever their sign, are rejected
						// before the sign is checked.
						if (Math.Abs(amount.ToDecimal()) > Math.Abs(baseAmount.ToDecimal()))
						{
							valid = false;
						}
						else if (baseAmount != 0)
						{
							// The amount's sign is made to match the base. For example, with base
							// -1000, an entered 300 becomes -300 and the percent becomes 30. A
							// zero base rejects any amount.
							if ((baseAmount < 0 && amount > 0) || (baseAmount > 0 && amount < 0))
							{
								VFixed amountCopy = new VFixed(amount);
								amount.op_Assign(amountCopy * -1);
							}
							value = FixedHelper.GetViewFixed(amount);
							mGrid.SetCellValue(1, row, amount);
							VFixed scaledAmount = new VFixed(new VFixed(amount) * 100);
							mGrid.SetCellValue(0, row, new VFixed(scaledAmount / new VFixed(baseAmount)));
							UpdateHeadline();
						}
						else
						{
							valid = false;
						}
					}
					finally
					{
						amount?.Dispose();
					}
				}
				else if (col == 3 || col == 6 || col == 9)
				{
					// Days typed into a discount days column set the date column two to the right
					// to the value date plus those days. A blank entry leaves the date as it was.
					if (!string.IsNullOrEmpty(value.Trim()))
					{
						VDate discountDate = new VDate(mParent.mFrame.ValueDateDateField.GetVDate().AddDay(Convert.ToInt32(value)));
						try
						{
							mGrid.SetCellValue(col + 2, row, discountDate);
						}
						finally
						{
							discountDate?.Dispose();
						}
					}
				}
				else if (col == 5 || col == 8 || col == 11)
				{
					VDate valueDate = new VDate(mParent.mFrame.ValueDateDateField.GetVDate());
					try
					{
						VDate enteredDate = new VDate(DateHelper._GuessDate(value));
						try
						{
							if (!enteredDate.IsEmpty())
							{
								// Both dates become day counts: year * 365, plus (year - 1) / 4,
								// plus the days of earlier months, plus the day of the month. The
								// difference goes into the days column two to the left; for
								// example, the 1st and 15th of the same month give 14.
								int valueDays = valueDate.GetYear() * 365 + (valueDate.GetYear() - 1) / 4 + GetYearDay(valueDate) + valueDate.GetDay();
								int enteredDays = enteredDate.GetYear() * 365 + (enteredDate.GetYear() - 1) / 4 + GetYearDay(enteredDate) + enteredDate.GetDay();
								mGrid.SetCellValue(col - 2, row, enteredDays - valueDays);
							}
						}
						finally
						{
							enteredDate?.Dispose();
						}
					}
					finally
					{
						valueDate?.Dispose();
					}
				}
			}
			finally
			{
				baseAmount?.Dispose();
			}
		}

		/// <summary>
		/// Choosing a non-blank term asks PersonalAccount.GetDueData, using the value date, account
		/// and term, for the due date and three discount triples, and writes them into columns 12
		/// and 3–11. A VException is shown through the controller.
		/// </summary>
		public override void GridComboBoxDataChanged(int col, int row, int index)
		{
			DueDataResult dueDataResult = null;
			if (col == 2 && !string.IsNullOrEmpty(mGrid.GetCellValueAsString(2, row).Trim()))
			{
				try
				{
					dueDataResult = new DueDataResult(PersonalAccount.GetDueData(mParent.mFrame.ValueDateDateField.GetVDate(), mParent.mPersonalAccount.GetObjectID(), GetTermsOfPaymentStringList().GetObject(ref index)));
					try
					{
						mGrid.SetCellValue(12, row, dueDataResult.GetDueDate());
						mGrid.SetCellValue(3, row, dueDataResult.GetDiscountDays1());
						mGrid.SetCellValue(4, row, dueDataResult.GetDiscountPercent1());
						mGrid.SetCellValue(5, row, dueDataResult.GetDiscountDate1());
						mGrid.SetCellValue(6, row, dueDataResult.GetDiscountDays2());
						mGrid.SetCellValue(7, row, dueDataResult.GetDiscountPercent2());
						mGrid.SetCellValue(8, row, dueDataResult.GetDiscountDate2());
						mGrid.SetCellValue(9, row, dueDataResult.GetDiscountDays3());
						mGrid.SetCellValue(10, row, dueDataResult.GetDiscountPercent3());
						mGrid.SetCellValue(11, row, dueDataResult.GetDiscountDate3());
					}
					finally
					{
						dueDataResult?.Dispose();
					}
				}
				catch (VException ex)
				{
					mDocumentController.ShowException(ex);
				}
			}
		}

		public override void GridAutoAddRow(int row)
		{
			object[] args = new object[1]
			{
				row
			};
			mFrame.BeginInvoke(new GridAutoInsertDelegate(GridAutoInsert), args);
		}

		/// <summary>
		/// Reuses the list the document controller holds under the key. If there is none, it
		/// creates one and registers it under the same key so other users of the controller share
		/// this instance.
		/// </summary>
		private TermOfPaymentStringListBase GetTermsOfPaymentStringList()
		{
			if (mTermsOfPaymentStringList == null)
			{
				string key = "CurrentTermOfPaymentWOIStringList";
				mTermsOfPaymentStringList = (TermOfPaymentStringListBase)mDocumentController.GetStringList(ref key);
				if (mTermsOfPaymentStringList == null)
				{
					mTermsOfPaymentStringList = new CurrentTermOfPaymentWithoutInstalmentStringList(true);
					string key2 = "CurrentTermOfPaymentWOIStringList";
					mDocumentController.AddStringList(ref key2, mTermsOfPaymentStringList);
				}
			}
			return mTermsOfPaymentStringList;
		}

		/// <summary>
		/// The bank is set only when a bank list exists and the default index is above 0; otherwise
		/// the item's bank is left unchanged.
		/// </summary>
		private void SetDefaults(OpenItemData openItemData)
		{
			openItemData.PaymentType = mParent.mImpl.GetPaymentType();
			if (mBankAddressStringList != null)
			{
				if (mDefaultBankIndex > 0)
				{
					openItemData.BankAddress = mBankAddressStringList.GetObject(ref mDefaultBankIndex);
				}
			}
		}

		/// <summary>
		/// Sums the lengths of the months from the date built for the year up to the date's month,
		/// giving the days before that month for the day counts in GridEditorExit.
		/// </summary>
		private int GetYearDay(VDate date)
		{
			VDate monthStart = new VDate(1, 0, date.GetYear());
			try
			{
				int days = 0;
				while (monthStart.GetMonth() < date.GetMonth())
				{
					days += monthStart.GetLastDayOfMonth().GetDay();
					monthStart.op_Assign(monthStart.AddMonth(1));
				}
				return days;
			}
			finally
			{
				monthStart?.Dispose();
			}
		}

		private void GridAutoInsert(int row)
		{
			// Create adds an item and its row; the grid's last row is then removed and the
			// requested row's first cell selected.
			Create();
			mGrid.RemoveRow(mGrid.GetRowCount() - 1);
			mGrid.SelectCellAt(0, row);
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// On explicit disposal, the members are released first, and base.Dispose runs in
			// finally even if that throws. The finalizer path calls only the base.
			if (disposing)
			{
				try
				{
					DisposeMembers();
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
	}
}
