/*
 * Lists invoice and credit note batches, filtered as either receivable or payable batches
 * according to a flag that starts as receivable. The constructor attaches a print helper and
 * disposes the new state if that step throws. GetSelected creates a batch whenever the current
 * selection is not valid, and cell validation clears the changed flag after the base handling has
 * run.
 */
using System;
using System.Windows.Forms;
using VarCom10;
using NomledgerWrapper;
using Nomledger;

namespace VInvoiceOrCreditNoteTransaction
{
    public class InvoiceOrCreditNoteBatchListState : BatchListState
    {
        private InvoiceOrCreditNoteTransactionController mController;
        /// <summary>
        /// Set to true in the constructor; only SetInvoiceReceivable changes it, and GetBatchFilter
        /// reads it to pick the filter type.
        /// </summary>
        private bool mIsInvoiceReceivable; // true if the controller wants invoicereceivable, false if invoice payable

        public InvoiceOrCreditNoteBatchListState(TVBatchListPanel frame, InvoiceOrCreditNoteTransactionController controller) :
            base(frame, controller)
        {
            mController = controller;
            mIsInvoiceReceivable = true;
            // The flag stays false if SetPrintHelper throws, so the finally block disposes what
            // the base constructor set up before the exception propagates.
            bool success = false;
            try
            {
                SetPrintHelper(new VPrintHelper(this, mDocumentController));
                success = true;
            }
            finally
            {
                if (!success)
                {
                    Dispose(true);
                }
            }
        }

        public override void GetBatchFilter(ref BatchFilter b)
        {
            if (mIsInvoiceReceivable)
            {
                // The filter object is disposed as soon as the BatchFilter has been built from it.
                using (InvoiceReceivableBatchFilter ar = new InvoiceReceivableBatchFilter())
                {
                    b = new BatchFilter(ar);
                }
            }
            else
            {
                using (InvoicePayableBatchFilter ap = new InvoicePayableBatchFilter())
                {
                    b = new BatchFilter(ap);
                }
            }
        }

        /// <summary>
        /// SetIsInvoiceReceivable runs only when switching to receivable; passing false changes the
        /// field and nothing else.
        /// </summary>
        public void SetInvoiceReceivable(bool b)
        {
            mIsInvoiceReceivable = b;
            if (mIsInvoiceReceivable)
            {
                SetIsInvoiceReceivable();
            }
        }

        public bool IsInvoiceReceivable()
        {
            return mIsInvoiceReceivable;
        }

        public override bool IsValid(int pos)
        {
            return base.IsValid(pos);
        }

        public override bool IsValid()
        {
            return base.IsValid();
        }

        public override Batch GetSelected()
        {
            // With no valid selection, a batch is created before the base lookup runs.
            if (!IsValid())
            {
                Create();
            }

            return base.GetSelected();
        }

        public override void GridCellValidated(Object dummy, DataGridViewCellEventArgs e)
        {
            base.GridCellValidated(dummy, e);
            // Reset after the base handling, so validating a cell does not leave the state marked
            // as changed.
            mChanged = false;
        }

        public override string GetGridSettingsID()
        {
            return "InvoiceOrCreditNoteBatch";
        }
    }
}
