/*
 * Shows down payment requests in a grid for a parent invoice or credit note detail state, and lets
 * the user tick rows in checkbox column 12. GetCallback loads rows through a filter that combines
 * the order-number text, the parent's selected currency, the parent's object ID and its personal
 * account. The rows in mDownPaymentRequestDatas are appended again each time a load finishes, so
 * they stay visible after a reload. SelectAll during a running load only sets mSelectAll, and
 * Finished applies it. GetSelectedBos returns copies of the ticked rows.
 */
using System.Collections.Generic;
using BaseWrapper;
using PersonalAccWrapper;
using VarCom10;

namespace VInvoiceOrCreditNoteTransaction
{
    public class DownPaymentRequestDataCallbackListState : CallbackListState<DownPaymentRequestData, DownPaymentRequestDataCallback, EmptyData>
    {
        public static string STATE_ID = "DownPaymentRequestDataCallbackListState";

        /// <summary>
        /// The frame owns the grid, actions, translator and order-number edit. Cleanup detaches
        /// this state from it with SetState(null).
        /// </summary>
        private TVDownPaymentRequestDataCallbackListFrame mFrame;
        private InvoiceOrCreditNoteTransactionDetailState mParent;
        /// <summary>
        /// Set when SelectAll is called while a load is still running. Finished reads it, ticks
        /// every row and clears it.
        /// </summary>
        private bool mSelectAll;
        /// <summary>
        /// Rows added through AddDownPaymentRequestDatas. Finished appends them again after each
        /// load.
        /// </summary>
        private List<DownPaymentRequestData> mDownPaymentRequestDatas;

        public DownPaymentRequestDataCallbackListState(TVDownPaymentRequestDataCallbackListFrame frame, VDocumentController controller, InvoiceOrCreditNoteTransactionDetailState parent)
            : base(controller, frame.Grid)
        {
            mFrame = frame;
            mParent = parent;
            mDownPaymentRequestDatas = new List<DownPaymentRequestData>();
        }

        private void Cleanup()
        {
            mFrame.SetState(null);
            NetHelpers.delVec<DownPaymentRequestData>(ref mDownPaymentRequestDatas);
        }

        public override TVTranslator GetTranslator()
        {
            return mFrame.ListTranslator;
        }

        public override DownPaymentRequestDataCallback GetCallback()
        {
            DownPaymentRequestDataFilter filter = null;
            // GetFilter returns a copy that the caller owns. The using block disposes that copy
            // after the query has been built from it.
            GetFilter(ref filter);
            using (filter)
            {
                return DownPaymentRequestData.GetDownPaymentRequestDatas(filter);
            }
        }

        public override void FillData()
        {
            if (IsValid())
            {
                // FillData writes into row mPos. Callers such as AddDownPaymentRequestDatas set
                // mPos to the target row before calling it.
                using (Guard guard = new Guard(mDocumentController))
                {
                    DownPaymentRequestData bo = GetSelected();

                    mGrid.SetCellValue(0, mPos, bo.GetProcessID());
                    mGrid.SetCellValue(1, mPos, bo.GetReferenceNumber());
                    mGrid.SetCellValue(2, mPos, bo.GetDocumentDate());
                    mGrid.SetCellValue(3, mPos, bo.GetDueDate());
                    mGrid.SetCellValue(4, mPos, bo.GetCurrencyCode());
                    mGrid.SetCellValue(5, mPos, bo.GetOriginalAmount());
                    mGrid.SetCellValue(6, mPos, bo.GetOpenAmount());
                    mGrid.SetCellValue(7, mPos, bo.GetSettlementAmount());
                    mGrid.SetCellValue(8, mPos, bo.GetNetAmount());
                    mGrid.SetCellValue(9, mPos, bo.GetTaxAmount());
                    mGrid.SetCellValue(10, mPos, bo.GetTaxCode());
                    mGrid.SetCellValue(11, mPos, bo.GetNote());
                    // Column 12 is the selection checkbox and starts unticked.
                    // AddDownPaymentRequestDatas ticks it afterwards for rows it adds.
                    mGrid.SetCellValue(12, mPos, false);
                }
            }
        }

        public override void RetrieveData()
        {
            if (IsValid() && mChanged)
            {
            }
        }

        public override string GetId()
        {
            return STATE_ID;
        }

        public override void UpdateActions()
        {
            mFrame.NewAction.Enabled = IsCreateable();
            mFrame.DeleteAction.Enabled = IsDeleteable();
            mFrame.DetailAction.Enabled = IsStateEnabled(StateNavigation.NEXT_STATE);
            mFrame.ReloadAction.Enabled = IsReloadable();
            mFrame.StopAction.Enabled = IsStopActionEnabled();
        }

        public override VCellFormatter GridGetCellFormatter(int col, int row)
        {
            VDateCellFormatter formatterdate = null;
            VFixedCellFormatter formatterfixed = null;
            VBoolCellFormatter formatterbool = null;
            VCellFormatter result;
            DownPaymentRequestData oLine;
            formatterdate = new VDateCellFormatter();
            formatterfixed = new VFixedCellFormatter();
            formatterbool = new VBoolCellFormatter();
            if (IsValid(row))
            {
                oLine = GetPos(row);
                // The decimal-place value is negated and then clamped at zero. For example, -2
                // gives 2 places, while 3 becomes -3 and is clamped to 0. Rows that are not valid
                // keep the formatter's default.
                int decimalPlaces = -oLine.GetDecimalplaces();
                if (decimalPlaces < 0)
                {
                    decimalPlaces = 0;
                }
                formatterfixed.SetDecimalPlaces(decimalPlaces);
            }
            // Columns 2–3 are dates, columns 5–9 are amounts formatted with the row's decimal
            // places, and column 12 is a boolean. Every other column returns null.
            switch (col)
            {
                default:
                    result = null;
                    break;
                case 2:
                case 3:
                    result = formatterdate;
                    break;
                case 4:
                    result = null;
                    break;
                case 5:
                case 6:
                case 7:
                case 8:
                case 9:
                    result = formatterfixed;
                    break;
                case 10:
                    result = null;
                    break;
                case 11:
                    result = null;
                    break;
                case 12:
                    result = formatterbool;
                    break;
            }
            return result;
        }

        public override bool GridIsCellEditable(int col, int row)
        {
            // Only the selection checkbox can be edited, and only on rows that hold data.
            return IsValid(row) && col == 12;
        }

        public void SelectAll()
        {
            // While a load is still running the row list is incomplete, so the tick-all is
            // deferred to Finished.
            if (IsStopActionEnabled())
            {
                mSelectAll = true;
            }
            else if (mBos != null)
            {
                for (int i = 0; i < mBos.Count; i++)
                {
                    mGrid.SetCellValue(12, i, true);
                }
            }
        }

        public override List<DownPaymentRequestData> GetSelectedBos()
        {
            List<DownPaymentRequestData> result = null;
            result = new List<DownPaymentRequestData>();
            if (mBos != null)
            {
                for (int i = 0; i < mBos.Count; i++)
                {
                    if (mGrid.GetCellValueAsBool(12, i))
                    {
                        // Each ticked row is returned as a copy made with the copy constructor,
                        // not as the grid's own object. Unticked rows are skipped.
                        result.Add(new DownPaymentRequestData(mBos[i]));
                    }
                }
            }
            return result;
        }

        public override bool IsReloadable()
        {
            PersonalAccountShort oPersonalAccountShort = null;
            // Reloading is allowed only when the parent's personal account is not new.
            mParent.GetPersonalAccountShort(ref oPersonalAccountShort);
            using (oPersonalAccountShort)
            {
                return !oPersonalAccountShort.IsNew();
            }
        }

        public override void Finished()
        {
            base.Finished();
            // Passes the held list itself, so the identity check in AddDownPaymentRequestDatas
            // leaves the list in place and only re-appends its rows after the freshly loaded ones.
            AddDownPaymentRequestDatas(mDownPaymentRequestDatas);
            if (mSelectAll)
            {
                mSelectAll = false;
                if (mBos != null)
                {
                    for (int i = 0; i < mBos.Count; i++)
                    {
                        mGrid.SetCellValue(12, i, true);
                    }
                }
            }
        }

        public override void EnableSave()
        {
            mParent.EnableSave();
        }

        public override void PollData(int length)
        {
            // Polling is skipped while no row list exists.
            if (mBos == null)
            {
                return;
            }
            base.PollData(length);
        }

        public void AddDownPaymentRequestDatas(List<DownPaymentRequestData> oDownPaymentRequestDatas)
        {
            // A null argument releases the held list and adds no rows.
            if (oDownPaymentRequestDatas == null)
            {
                NetHelpers.delVec(ref mDownPaymentRequestDatas);
            }
            else
            {
                if (mBos == null)
                {
                    mBos = new List<DownPaymentRequestData>();
                }
                // The caller's current row is saved here, because the loop moves mPos to each new
                // row so that FillData writes there. It is restored at the end. For example, with
                // 3 rows and 2 added, FillData fills rows 3 and 4 and the selection then returns
                // to the original row.
                int oPos = mPos;
                for (int i = 0; i < oDownPaymentRequestDatas.Count; i++)
                {
                    // A row is appended only when mBos already has entries, so the first entry in
                    // an empty list goes into row 0 without AppendRow. AppendRow gets true only
                    // for the last item.
                    if (mBos.Count > 0)
                    {
                        mGrid.AppendRow(i == oDownPaymentRequestDatas.Count - 1);
                    }
                    mBos.Add(new DownPaymentRequestData(oDownPaymentRequestDatas[i]));
                    mPos = mBos.Count - 1;
                    FillData();
                    mGrid.SetCellValue(12, mPos, true);
                }
                // A different list passed in replaces the held one, and the old one is released.
                // When the same list comes back from Finished, it is kept unchanged.
                if (mDownPaymentRequestDatas != oDownPaymentRequestDatas)
                {
                    NetHelpers.delVec(ref mDownPaymentRequestDatas);
                    mDownPaymentRequestDatas = oDownPaymentRequestDatas;
                }
                mPos = oPos;
                mGrid.SelectRow(mPos);
            }
        }

        public void Empty()
        {
            ClearBos();
            NetHelpers.delVec(ref mDownPaymentRequestDatas);
            // Clearing the order number means the next filter is built with an empty process ID.
            mFrame.OrderNumberEdit.Text = "";
        }

        public bool IsEmpty()
        {
            // Reports empty whenever IsValid is false.
            return !IsValid();
        }

        private void GetFilter(ref DownPaymentRequestDataFilter filter)
        {
            // The filter is built in a temporary object that is disposed at the end of the block.
            // The copy made at the end is what the caller receives and must dispose.
            using (DownPaymentRequestDataFilter builtFilter = new DownPaymentRequestDataFilter())
            {
                using (VString orderNumber = new VString(mFrame.OrderNumberEdit.Text))
                {
                    builtFilter.SetProcessId(orderNumber);
                }

                // Currency, final-invoice object ID and personal account all come from the parent,
                // so the list follows whatever the parent currently has selected.
                builtFilter.SetOidEnteredCurrency(mParent.GetSelectedCurrency().ObjectID);
                builtFilter.SetOidFinalInvoice(mParent.GetBo().GetObjectID());
                PersonalAccountShort personalAccountShort = null;
                mParent.GetPersonalAccountShort(ref personalAccountShort);
                using (personalAccountShort)
                {
                    builtFilter.SetPersonalAccountShort(personalAccountShort);
                }
                filter = new DownPaymentRequestDataFilter(builtFilter);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Running Cleanup inside try ensures base.Dispose(true) still runs if Cleanup
                // throws.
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
    }
}
