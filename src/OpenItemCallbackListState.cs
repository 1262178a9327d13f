/*
 * Shows down-payment open items in a grid where the user ticks rows to pay and edits settlement
 * amounts, then hands the ticked rows to the parent detail state. GetCallback first re-adds the
 * items already held in mDownPaymentOpenItems. It then fetches items with a filter built from the
 * parent's personal account, the typed order number, the parent's selected currency and the
 * parent's document. AddDownPaymentOpenItems fills each row through FillData, which reads mPos, so
 * mPos is moved to the new row and restored afterwards. GridLeave forces each settlement amount to
 * carry the sign of its payment amount. A select-all requested while loading is still running is
 * deferred through mSelectAll until Finished.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using BaseWrapper;

using PersonalAccWrapper;

using VarCom10;

namespace VInvoiceOrCreditNoteTransaction
{
	public class OpenItemCallbackListState : NewCallbackListState<DownPaymentOpenItemData, DownPaymentOpenItemDataCallback, EmptyData>
	{
		/// <summary>
		/// Identifier returned by GetId.
		/// </summary>
		public static String STATE_ID = "OpenItemCallbackListState";

		private TVOpenItemCallbackListFrame mFrame;
		private InvoiceOrCreditNoteTransactionDetailState mParent;
		private bool mSelectAll;
		/// <summary>
		/// Items passed to AddDownPaymentOpenItems; they are re-added at the start of every
		/// GetCallback and released by Cleanup and Empty.
		/// </summary>
		private List<DownPaymentOpenItemData> mDownPaymentOpenItems;

		public OpenItemCallbackListState(TVOpenItemCallbackListFrame frame, VDocumentController controller, InvoiceOrCreditNoteTransactionDetailState parent)
			: base(controller, frame.Grid)
		{
			mFrame = frame;
			mParent = parent;
			mDownPaymentOpenItems = new List<DownPaymentOpenItemData>();
		}

		/// <summary>
		/// Detaches the frame from this state and releases the held item list; called only from
		/// Dispose(true).
		/// </summary>
		private void Cleanup()
		{
			mFrame.SetState(null);
            VarCom10.NetHelpers.delVec(ref mDownPaymentOpenItems);
		}

		#region VNewListState Overrides

		public override TVTranslator GetTranslator()
		{
			return mFrame.ListTranslator;
		}

		/// <summary>
		/// Re-adding the held items first keeps them in the list across reloads. The call passes
		/// the held list itself, so AddDownPaymentOpenItems does not release it.
		/// </summary>
		public override PersonalAccWrapper.DownPaymentOpenItemDataCallback GetCallback()
		{
			AddDownPaymentOpenItems(mDownPaymentOpenItems);

			return PersonalAccWrapper.DownPaymentRequestData.GetDownPaymentOpenItemDatas(GetFilter());
		}

		/// <summary>
		/// Writes the object at mPos into grid row mPos, so callers must point mPos at the target
		/// row first.
		/// </summary>
		public override void FillData()
		{
			DownPaymentOpenItemData loBo = null;

			if (!IsValid())
			{
				return;
			}

			using (Guard loVNewListGuard = new Guard(mDocumentController))
			{
				loBo = GetSelected();

			    mGrid.SetCellValue((int)DownPaymentOpenItemDataDSRow.ProcessId, mPos, loBo.ProcessId);
			    mGrid.SetCellValue((int)DownPaymentOpenItemDataDSRow.DocTypeCode, mPos, loBo.DocumentTypeCode);
			    mGrid.SetCellValue((int)DownPaymentOpenItemDataDSRow.RefNumber, mPos, loBo.ReferenceNumber);
			    mGrid.SetCellValue((int)DownPaymentOpenItemDataDSRow.DocDate, mPos, loBo.DocumentDate);
			    mGrid.SetCellValue((int)DownPaymentOpenItemDataDSRow.CurrCode, mPos, loBo.CurrencyCode);

			    // Without a discount the cell is left blank rather than showing zero.
			    if (loBo.HasDiscountAmount)
			    {
                    mGrid.SetCellValue((int)DownPaymentOpenItemDataDSRow.DiscAmount, mPos, loBo.DiscountAmount);
			    }
			    else
			    {
			        mGrid.SetCellValue((int)DownPaymentOpenItemDataDSRow.DiscAmount, mPos, "");
			    }

			    mGrid.SetCellValue((int)DownPaymentOpenItemDataDSRow.TaxcodeCode, mPos, loBo.TaxCodeCode);
			    
			    // Starts unticked; AddDownPaymentOpenItems ticks the row right after calling
			    // FillData.
			    mGrid.SetCellValue((int)DownPaymentOpenItemDataDSRow.PayFlag, mPos, false);

			    mGrid.SetCellValue((int)DownPaymentOpenItemDataDSRow.Diary, mPos, loBo.Description);

			    mGrid.SetCellValue((int)DownPaymentOpenItemDataDSRow.CostUnit, mPos, loBo.CostUnitCode);
			    
			    mGrid.SetCellValue((int)DownPaymentOpenItemDataDSRow.PayAmount, mPos, loBo.PaymentAmount);
                
                mGrid.SetCellValue((int)DownPaymentOpenItemDataDSRow.SetAmount, mPos, loBo.SettlementAmount);
                
                // PayAmount is already in the grid here, so GridLeave can align the settlement
                // sign with it and store the result back on the object.
                GridLeave(mPos, (int)DownPaymentOpenItemDataDSRow.SetAmount);

			    mGrid.SetCellValue((int)DownPaymentOpenItemDataDSRow.OpenAmount, mPos, loBo.OpenAmount);
			}
		}

		public override void RetrieveData()
		{
		}

		#endregion

		public override String GetId()
		{
			return STATE_ID;
		}

		public override void UpdateActions()
		{
			mFrame.NewAction.Enabled = this.IsCreateable();
			mFrame.DeleteAction.Enabled = IsDeleteable();
			mFrame.DetailAction.Enabled = IsStateEnabled(StateNavigation.NEXT_STATE);

			mFrame.ReloadAction.Enabled = IsReloadable();
			mFrame.StopAction.Enabled = IsStopActionEnabled();
			mFrame.AcceptAction.Enabled = IsValid();
		}

		public override VCellFormatter GridGetCellFormatter(int col, int row)
		{
			VCellFormatter loReturn;
			VFixedCellFormatter loCellFormatterFixed = null;
			VDateCellFormatter loCellFormatterDate = null;
			VBoolCellFormatter loCellFormatterCheck = null;

			DownPaymentOpenItemData loBo = null;

			loCellFormatterDate = new VDateCellFormatter();
			loCellFormatterFixed = new VFixedCellFormatter();
			loCellFormatterCheck = new VBoolCellFormatter();

			if (IsValid(row))
			{
				loBo = GetPos(row);

			    // The decimal places are the negated currency value clamped at zero: -2 gives 2
			    // places, while 3 gives -3 and becomes 0. Rows that are not valid get a fixed
			    // formatter with no decimal settings.
			    int decimalPlaces = -loBo.CurrencyDecimalplaces;
			    if (decimalPlaces<0) decimalPlaces = 0;

                loCellFormatterFixed.SetDecimalPlaces(decimalPlaces);
                loCellFormatterFixed.SetShowZero(true);
			}

			switch (col)
			{
				case (int)DownPaymentOpenItemDataDSRow.DocDate:       loReturn = loCellFormatterDate; break;

				case (int)DownPaymentOpenItemDataDSRow.PayFlag:       loReturn = loCellFormatterCheck; break;

				case (int)DownPaymentOpenItemDataDSRow.PayAmount:
				case (int)DownPaymentOpenItemDataDSRow.DiscAmount:
				case (int)DownPaymentOpenItemDataDSRow.OpenAmount:
				case (int)DownPaymentOpenItemDataDSRow.SetAmount:
				case 10: loReturn = loCellFormatterFixed; break;

                default: loReturn = null; break;
			}

			return loReturn;
		}

		/// <summary>
		/// Only the pay tick and the settlement amount can be edited, and only on valid rows.
		/// </summary>
		public override bool GridIsCellEditable(int col, int row)
		{
			if (IsValid(row))
			{
				if (col == (int)DownPaymentOpenItemDataDSRow.PayFlag || col == (int)DownPaymentOpenItemDataDSRow.SetAmount)
				{
					return true;
				}
			}

			return false;
		}

		#region Functions

		/// <summary>
		/// While a load is running, rows still to arrive would miss the ticks, so the request is
		/// stored and Finished applies it.
		/// </summary>
		public void SelectAll()
		{
			if (IsStopActionEnabled())
			{
			    mSelectAll = true;
			}
			else
			{
                for (int i = 0; i < mBos.Count; i++)
			    {
                    mGrid.SetCellValue((int)DownPaymentOpenItemDataDSRow.PayFlag, i, true);
			    }
			}
		}

		/// <summary>
		/// Selection is read from the PayFlag grid cells rather than from the objects, and the
		/// result holds copies of the ticked rows.
		/// </summary>
		public override List<DownPaymentOpenItemData> GetSelectedBos()
		{
		    List<DownPaymentOpenItemData> loSelectedBos = new List<DownPaymentOpenItemData>();

            for (int i = 0; i < this.mBos.Count; i++)
            {
                if(mGrid.GetCellValueAsBool((int)DownPaymentOpenItemDataDSRow.PayFlag, i))
                {
                    loSelectedBos.Add(new DownPaymentOpenItemData(this.mBos[i]));
                }
            }
            return loSelectedBos;
        }

        /// <summary>
        /// The parent accepts first; the grid update is ended afterwards.
        /// </summary>
        public void Accept()
        {
            mParent.Accept();
            mGrid.EndUpdate();
        }

        /// <summary>
        /// Runs only for the settlement column on a row within mBos. If the settlement sign differs
        /// from the payment sign, the settlement is negated: payment -100 with settlement 40 gives
        /// -40. A zero payment never flips the sign. A settlement of zero unticks the row.
        /// </summary>
        public void GridLeave(int row, int col)
        {
            int lnZero = 0;
            int lnNegate = -1;
            if (col == (int)DownPaymentOpenItemDataDSRow.SetAmount && mBos != null && row < mBos.Count)
            {
                decimal loPayAmount = mGrid.GetCellValueAsFixed((int)DownPaymentOpenItemDataDSRow.PayAmount, row).ToDecimal();
                decimal loSettlementAmount = mGrid.GetCellValueAsFixed(col, row).ToDecimal();

                if (loPayAmount < lnZero && loSettlementAmount > lnZero || loPayAmount > lnZero && loSettlementAmount < lnZero)
                {
                    loSettlementAmount = loSettlementAmount * lnNegate;
                }

                mGrid.SetCellValue(col, row, loSettlementAmount);
            
                mBos[row].SettlementAmount = loSettlementAmount;
                
                if ( loSettlementAmount == 0)
                {
                    mGrid.SetCellValue((int)DownPaymentOpenItemDataDSRow.PayFlag, row, false);
                }
			}
        }

        /// <summary>
        /// Reloading is allowed only once the parent's personal account is no longer new; the short
        /// account object is disposed right after the check.
        /// </summary>
        public override bool IsReloadable()
        {
            PersonalAccountShort loPersAccShort = default(PersonalAccountShort);
            mParent.GetPersonalAccountShort(ref loPersAccShort);
            bool llReloadable;
            using (loPersAccShort)
            {
                llReloadable = !loPersAccShort.IsNew();
            }

            return llReloadable;
        }

  	    /// <summary>
  	    /// Column 0 of a row gets the Info colour when the row's ObjectID appears among the
  	    /// parent's open-item OIDs.
  	    /// </summary>
  	    public override void GridGetCellColor(int ACol, int ARow, ref System.Drawing.Color color)
		{
            if (!this.IsValid(ARow))
		        return;

            if (ACol == 0)
            {
                DownPaymentOpenItemData lBo = GetPos(ARow);
                List<String> loOids = mParent.GetOpenItemOids();

                for (int i = 0; i < loOids.Count; ++i)
                {
                    if (loOids[i] == lBo.ObjectID)
                    {
                        color = System.Drawing.SystemColors.Info;
                        break;
                    }
                }
            }

		}

        /// <summary>
        /// Applies a deferred select-all once the base class reports that loading has finished.
        /// </summary>
        public override void Finished()
        {
            base.Finished();

            if (mSelectAll)
            {
                mSelectAll = false;
                if (this.mBos != null)
                {
                    for (int i = 0; i < mBos.Count; i++)
                    {
                        mGrid.SetCellValue((int)DownPaymentOpenItemDataDSRow.PayFlag, i, true);
                    }
                }
            }
        }

        /// <summary>
        /// Each item is copied into mBos and ticked. A grid row is appended only when mBos already
        /// holds rows, and the last append passes true.
        /// </summary>
        public void AddDownPaymentOpenItems(List<DownPaymentOpenItemData> aBos)
        {
            if (aBos == null)
            {
                NetHelpers.delVec<DownPaymentOpenItemData>(ref aBos);
            }
            else
            {
                if (this.mBos == null)
                    this.mBos = new List<DownPaymentOpenItemData>();

                // The current position is saved because FillData needs mPos on each new row; it is
                // restored and reselected at the end.
                int pos = mPos;

                for (int i = 0; i < aBos.Count; i++)
                {
                    if (this.mBos.Count > 0)
                    {
                        bool lastRow = (i == (aBos.Count - 1));
                        mGrid.AppendRow(lastRow);
                    }
                    
                    this.mBos.Add(new DownPaymentOpenItemData(aBos[i]));
                    mPos = mBos.Count - 1;
                    FillData();
                    mGrid.SetCellValue((int)DownPaymentOpenItemDataDSRow.PayFlag, mPos, true);
                }

                // Takes over aBos as the held list and releases the previous one unless they are
                // the same list.
                if(mDownPaymentOpenItems!=aBos)
                {
                    NetHelpers.delVec<DownPaymentOpenItemData>(ref mDownPaymentOpenItems);
                            mDownPaymentOpenItems = aBos;
                }

                mPos = pos;
                mGrid.SelectRow(mPos);
            }
        }

        /// <summary>
        /// Clears the rows and the held items and blanks the order number, so the next filter
        /// carries an empty process id.
        /// </summary>
        public void Empty()
        {
             ClearBos();
             NetHelpers.delVec<DownPaymentOpenItemData>(ref mDownPaymentOpenItems);
             mFrame.OrderNumberEdit.Text = "";

        }

        public bool IsEmpty()
        {
            return !IsValid();
        }

        public override void EnableSave()
        {
            mParent.EnableSave();
        }

        /// <summary>
        /// Skips polling until mBos exists, which happens once AddDownPaymentOpenItems has run.
        /// </summary>
        public override void PollData(int length)
        {
            if (mBos == null)
                return;
            base.PollData(length);
        }

        #endregion

        #region Dispose
        /// <summary>
        /// Builds the fetch filter. The account short and the order-number VString are disposed as
        /// soon as they are passed to the filter.
        /// </summary>
        private DownPaymentRequestDataFilter GetFilter()
        {
            DownPaymentRequestDataFilter loReturn = null;

            loReturn = new DownPaymentRequestDataFilter();

            PersonalAccountShort loPersAccShort = default(PersonalAccountShort);
            mParent.GetPersonalAccountShort(ref loPersAccShort);

	        using (loPersAccShort)
            {
                loReturn.SetPersonalAccountShort(loPersAccShort);
	        }

            using (VString loOrderNumber = new VString(mFrame.OrderNumberEdit.Text))
            {
                loReturn.SetProcessId(loOrderNumber);
            }

            loReturn.SetOidEnteredCurrency(mParent.GetSelectedCurrency().ObjectID);

            loReturn.SetOidFinalInvoice(mParent.GetBo().GetObjectID());

            return loReturn;
        }

        /// <summary>
        /// Cleanup runs inside try so that base disposal still happens when Cleanup throws.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					Cleanup();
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
