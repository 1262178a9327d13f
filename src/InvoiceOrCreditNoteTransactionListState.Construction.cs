using BaseWrapper;
using VarCom10;
using VPersonalAccStringLists;

namespace VInvoiceOrCreditNoteTransaction
{
public partial class InvoiceOrCreditNoteTransactionListState
{
	private InvoiceTransactionTypeStringList mInvoiceTransactionTypeStringList;
	private PATypeStringList mPATypeStringList;
	private FrameworkWrapper.TTntStringList mStringList;
	private ObjectID mOidTransaction;
	private bool mIsInvoiceReceivable;
	private System.Windows.Forms.Form mSemiramisJumpDialog;

	/// <summary>
	/// The list shows the transactions of the batch that the batch list state selects.
	/// </summary>
	public InvoiceOrCreditNoteTransactionListState(TVInvoiceOrCreditNoteTransactionListFrame frame, InvoiceOrCreditNoteTransactionController controller, InvoiceOrCreditNoteBatchListState batchListState)
		: base(controller, frame)
	{
		mInvoiceTransactionTypeStringList = new InvoiceTransactionTypeStringList();
		mPATypeStringList = new PATypeStringList();
		mOidTransaction = new ObjectID("");
		// Index 0/1 is the question after a failed delete, 4 the text shown for the contra
		// account DIVERSE.
		mStringList = new FrameworkWrapper.TTntStringList();
		mStringList.Add("The transaction has allocations.");
		mStringList.Add("Reset the allocations and delete it?");
		mStringList.Add("");
		mStringList.Add("");
		mStringList.Add("Diverse");
		SetNavigator(batchListState);
	}
}
}
