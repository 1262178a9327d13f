using BaseWrapper;
using VarCom10;
using VPersonalAccStringLists;

namespace VInvoiceOrCreditNoteTransaction
{
	public partial class InvoiceOrCreditNoteTransactionSearchListState
	{
		private ObjectID mOidInvoice;
		private System.Windows.Forms.Form mSemiramisJumpDialog;
		private TransactionCostcenterEnumStringList mTransactionCostcenterEnumStringList;
		private OptBool mSearchPuraIva;
		private PersonalAccWrapper.PersonalAccountShort mPersonalAccountShort;
		private InvoiceTransactionTypeStringList mInvoiceTransactionTypeStringList;
		private PATypeStringList mPATypeStringList;
		private NomledgerStringLists.FinancialYearStringList mFinancialYearStringList;
		private VPersonalAccountDialogs.TVSelectPersonalAccountForm mPersonalAccountSelectionDialog;
		private StatusStringList mStatusStringList;
		private VoucherTypeStringList mVoucherTypeStringList;
		private UserStringList mUserStringList;
		private bool mIsInvoiceReceivable;
		private FrameworkWrapper.TTntStringList mStringList;

		public InvoiceOrCreditNoteTransactionSearchListState(TVTransactionSearchListFrame frame, VDocumentController controller)
			: base(controller, frame)
		{
			mOidInvoice = new ObjectID("");
			mSearchPuraIva = new OptBool();
			mPersonalAccountShort = new PersonalAccWrapper.PersonalAccountShort();
			mInvoiceTransactionTypeStringList = new InvoiceTransactionTypeStringList();
			mPATypeStringList = new PATypeStringList();
			mTransactionCostcenterEnumStringList = new TransactionCostcenterEnumStringList();
			mStatusStringList = new StatusStringList();
			mVoucherTypeStringList = new VoucherTypeStringList();
			mUserStringList = new UserStringList();
			// Index 0/1 is the question after a failed delete, 4 the caption of the account
			// field for PuraIva, 5 the text shown for the contra account DIVERSE.
			mStringList = new FrameworkWrapper.TTntStringList();
			mStringList.Add("The transaction has allocations.");
			mStringList.Add("Reset the allocations and delete it?");
			mStringList.Add("");
			mStringList.Add("");
			mStringList.Add("Account");
			mStringList.Add("Diverse");
			// The filter page's user, status, voucher type and cost-centre combo boxes show their lists
			// from the start (TranslationStarted refills the last three).
			mFrame.UserComboBox.VItems = mUserStringList;
			TranslationStarted();
		}
	}
}
