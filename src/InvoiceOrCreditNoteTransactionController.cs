/*
 * Connects an invoice or credit note transaction form to the current navigation state held by the
 * base controller in mState. Stop, cancel, save and search requests are passed to whichever list,
 * search or transaction state is active at that moment. A show-only flag turns off company
 * selection, deletion and cancellation. The chosen loop mode is saved as a per-user setting and
 * later read back to set the form's check marks. A static helper maps a transaction to a type
 * index from its personal account entry.
 */
namespace VInvoiceOrCreditNoteTransaction;

using System;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Collections.Generic;
using BaseWrapper;
using FrameworkWrapper;
using NomledgerWrapper;
using PersonalAccWrapper;
using Nomledger;
using VarCom10;
using NomledgerComponents;
using PersonalAccComponents;
using FrameworkStringLists;

public class InvoiceOrCreditNoteTransactionController : TransactionBaseController , TransactionBaseControllerInterface 
{
 /// <summary>
 /// The same form instance is passed to the base constructor. It is used here for company selection
 /// changes and for the loop check marks.
 /// </summary>
 private TVInvoiceOrCreditNoteTransactionForm mForm ;
 /// <summary>
 /// Holds the last loop mode. The Loop methods set it after saving, and LoopInitialize sets it from
 /// the stored setting.
 /// </summary>
 private TransactionBaseControllerInterface.Loop mLoop ;
 /// <summary>
 /// Starts as false and changes only through SetOnlyShow. When true, IsCompanySelectable,
 /// IsDeleteable and IsCancellable all return false.
 /// </summary>
 private bool mOnlyShow ;
 public InvoiceOrCreditNoteTransactionController( TVInvoiceOrCreditNoteTransactionForm document ) : base(document )
 {
  this.mForm = document ;
  mOnlyShow = false ;
  // If either AddStringList call throws, success stays false and the finally block calls
  // Dispose(true) before the exception leaves the constructor.
  bool success = false ;
  try
  {
   String name ;
   name = "LanguageStringList";
   AddStringList ( ref name , new LanguageStringList()) ;
   // The name is passed by ref, so the callee may change it. It is therefore assigned again before
   // the second call.
   name = "CurrencyStringList";
   AddStringList ( ref name , new CurrencyStringList()) ;
   success = true ;
  }
  finally{
   if ( !success ) Dispose(true) ;

  }

 }
 override public bool IsCompanySelectionEnabled ()  
 {
  return true;
 }
 override public bool IsCompanySelectable()
 {
  return base . IsCompanySelectable() && !mOnlyShow;	
 }
 override public bool IsDeleteable ()  
 {
  return base . IsDeleteable() && !mOnlyShow;	
 }
 public void SetOnlyShow ( bool  onlyShow )  
 {
  mOnlyShow = onlyShow;
 }
 public  void StopCallback ()
 {
  InvoiceOrCreditNoteBatchListState batchListState = null ;
  InvoiceOrCreditNoteTransactionListState transactionListState = null ;
  InvoiceOrCreditNoteTransactionSearchListState searchListState = null ;
  // Each of the three list state types is tested on its own. A state that matches none of them, or
  // a null mState, makes this a no-op.
  searchListState = mState as InvoiceOrCreditNoteTransactionSearchListState;
  if ( searchListState != null )
  {
   searchListState.StopCallback() ;

  }
  transactionListState = mState as InvoiceOrCreditNoteTransactionListState;
  if ( transactionListState != null )
  {
   transactionListState.StopCallback() ;

  }
  batchListState = mState as InvoiceOrCreditNoteBatchListState;
  if ( batchListState != null )
  {
   batchListState.StopCallback() ;

  }

 }
 public bool IsStopActionEnabled ()  
 {
  bool ret = false;
  InvoiceOrCreditNoteBatchListState batchListState = null ;
  InvoiceOrCreditNoteTransactionListState transactionListState = null ;
  InvoiceOrCreditNoteTransactionSearchListState searchListState = null ;
  // The checks run in order: search list, then transaction list, then batch list, and the first
  // match decides the result. Any other state, or a null mState, gives false.
  searchListState = mState as InvoiceOrCreditNoteTransactionSearchListState;
  if ( searchListState != null )
  {
   ret = searchListState . IsStopActionEnabled();

  }
  else
  {
   transactionListState = mState as InvoiceOrCreditNoteTransactionListState;
   if ( transactionListState != null )
   {
    ret = transactionListState . IsStopActionEnabled();

   }
   else
   {
    batchListState = mState as InvoiceOrCreditNoteBatchListState;
    if ( batchListState != null )
    {
     ret = batchListState . IsStopActionEnabled();

    }
    else
    {
     ret = false;

    }

   }

  }

  return ret;	

 }
 public override void Search ()
 {
  VState searchstate = null ;
  // The old PREVIOUS_STATE link is removed and the current state is added in its place, so the
  // search state points back to the state it was opened from. After that, navigation moves on to
  // the search state.
  searchstate = GetState(StateNavigation.SEARCH_STATE);
  searchstate . RemoveState(StateNavigation.PREVIOUS_STATE);
  searchstate . AddState(StateNavigation.PREVIOUS_STATE, mState);
  mState . NextState(StateNavigation.SEARCH_STATE);
 }
 public override bool IsSearchActionEnabled ()  
 {
  bool ret;
  if ( mState != null )
  {
   ret = mState . GetState(StateNavigation.SEARCH_STATE) != null;

  }
  else
  {
   ret = false;

  }

  return ret;
 }
 public void SaveUnfinished ()  
 {
  TransactionInterface transinterface = null ;
  // Marks the transaction unfinished before the base save. Save does the same with false. If the
  // state is not a TransactionInterface, both methods only save.
  transinterface = mState as TransactionInterface;
  if ( transinterface != null )
  {
   transinterface . SetUnfinished(true);

  }

  base . Save();
 }
 public override void Save ()  
 {
  TransactionInterface transinterface = null ;
  transinterface = mState as TransactionInterface;
  if ( transinterface != null )
  {
   transinterface . SetUnfinished(false);

  }

  base . Save();
 }
 public void Cancel ()  
 {
  TransactionInterface transinterface = null;
  transinterface = mState as TransactionInterface;
  if ( transinterface != null )
  {
   transinterface . Cancel();

  }

 }
 public  bool IsCancellable ()  
 {
  TransactionInterface transinterface = null;
  transinterface = mState as TransactionInterface;
  bool ret;
  // Returns false in show-only mode and whenever the active state is not a transaction.
  if ( transinterface != null && !mOnlyShow )
  {
   ret = transinterface . IsCancellable();

  }
  else
  {
   ret = false;

  }

  return ret;	
 }
 public override void CompanySelectionChanged ( int index )  
 {
  // The base controller updates first and the form second, so the form sees the new company.
  base . CompanySelectionChanged(index);
  mForm . CompanySelectionChanged(index);
 }
 public virtual void LoopDocumentType ()  
 {
  // The mode is saved before the field is set. LoopSave catches and shows a VException itself, so
  // mLoop still changes when saving fails.
  LoopSave(TransactionBaseControllerInterface.Loop.LOOP_DOCUMENT_TYPE);
  mLoop = TransactionBaseControllerInterface.Loop.LOOP_DOCUMENT_TYPE;

 }
 public virtual void LoopPAccount ()  
 {
  LoopSave(TransactionBaseControllerInterface.Loop.LOOP_PERSONAL_ACCOUNT);
  mLoop = TransactionBaseControllerInterface.Loop.LOOP_PERSONAL_ACCOUNT;

 }
 public virtual void LoopTransactionDate ()  
 {
  LoopSave(TransactionBaseControllerInterface.Loop.LOOP_TRANSACTION_DATE);
  mLoop = TransactionBaseControllerInterface.Loop.LOOP_TRANSACTION_DATE;

 }
 public virtual void LoopDocumentDate ()  
 {
  LoopSave(TransactionBaseControllerInterface.Loop.LOOP_DOCUMENT_DATE);
  mLoop = TransactionBaseControllerInterface.Loop.LOOP_DOCUMENT_DATE;

 }
 public virtual void LoopReferenceNumber ()  
 {
  LoopSave(TransactionBaseControllerInterface.Loop.LOOP_REFERENCE_NUMBER);
  mLoop = TransactionBaseControllerInterface.Loop.LOOP_REFERENCE_NUMBER;

 }
 public virtual void LoopTransactionType ()  
 {
  LoopSave(TransactionBaseControllerInterface.Loop.LOOP_TRANSACTION_TYPE);
  mLoop = TransactionBaseControllerInterface.Loop.LOOP_TRANSACTION_TYPE;

 }
 public virtual void LoopInitialize ()  
 {
  List<Setting> settings = null ;
  VFixed  loop = default;
  try
  {
   // Reads the settings stored under the current user's id and this form's key. If there is
   // exactly one, its value is parsed as a VFixed and its whole part is cast to the Loop enum. For
   // example, a stored "3" becomes the Loop member whose value is 3.
   settings = Setting . GetSettings(Priravio . Instance() . GetUserID() . ToString() , "INVOICE_OR_CREDITNOTE_TRANSACTION") ;
   if ( settings. Count == 1 )
   {
    loop = new VFixed(settings[0] . GetValue());
    try
    {
     mLoop = (TransactionBaseControllerInterface . Loop)loop . whole();

    }
    finally{
     loop . Dispose() ;

    }

   }
   else
   {
    // If there are two or more settings, the method throws before any check mark is updated. If
    // there are none, it falls back to LOOP_DOCUMENT_TYPE.
    if ( settings. Count > 1 )
    {
     throw new InternalException("InvoiceOrCreditNoteTransactionController::LoopInitialize: more than one setting for (INVOICE_OR_CREDITNOTE_TRANSACTION, LOOP)");

    }
    mLoop = TransactionBaseControllerInterface . Loop.LOOP_DOCUMENT_TYPE;

   }

   // At most one action is checked. A stored value that matches none of the six members leaves all
   // of them unchecked.
   mForm . InvoiceLoopDocumentTypeAction . Checked = mLoop == TransactionBaseControllerInterface . Loop.LOOP_DOCUMENT_TYPE;
   mForm . InvoiceLoopPAAction . Checked = mLoop == TransactionBaseControllerInterface . Loop.LOOP_PERSONAL_ACCOUNT;
   mForm . InvoiceLoopTransactionDateAction . Checked = mLoop == TransactionBaseControllerInterface . Loop.LOOP_TRANSACTION_DATE;
   mForm . InvoiceLoopDocumentDateAction . Checked = mLoop == TransactionBaseControllerInterface . Loop.LOOP_DOCUMENT_DATE;
   mForm . InvoiceLoopReferenceNumberAction . Checked = mLoop == TransactionBaseControllerInterface . Loop.LOOP_REFERENCE_NUMBER;
   mForm . InvoiceLoopTransactionTypeAction . Checked = mLoop == TransactionBaseControllerInterface . Loop.LOOP_TRANSACTION_TYPE;

  }
  catch(VException ex)
  {
   ShowException(ex);

  }

 }
 public virtual void LoopSave ( TransactionBaseControllerInterface.Loop loop )  
 {
  Setting  setting = default;
  VString  loopText = default;
  VFixed  loopValue = default;
  List<Setting> settings = null ;
  try
  {
   // Builds a single setting with section and key both set to "Loop". Its value is the enum's
   // integer formatted through VFixed. It is saved under the same user id and form key that
   // LoopInitialize reads.
   setting = new Setting();
   try
   {
    settings = new List<Setting>();
    setting . SetSection("Loop");
    setting . SetKey("Loop");
    loopValue = new VFixed((int)loop);
    // The nested finally blocks dispose loopText, loopValue and setting even when a call fails.
    // The setting is disposed only after Setting.Save has used it.
    try
    {
     loopText = new VString(loopValue . ToString());
     try
     {
      setting . SetValue(loopText);

     }
     finally{
      loopText . Dispose() ;

     }

    }
    finally{
     loopValue . Dispose() ;

    }

    settings . Add(setting);
    Setting . Save(settings , Priravio . Instance() . GetUserID() . ToString() , "INVOICE_OR_CREDITNOTE_TRANSACTION");

   }
   finally{
    setting . Dispose() ;

   }

  }
  catch(VException ex)
  {
   ShowException(ex);

  }

 }
 /// <summary>
 /// Returns 0 or 1 for a plain entry and 2 or 3 when the transaction has a final down payment
 /// invoice. The odd values (1, 3) go with the creditNote flag being true, the even values (0, 2)
 /// with false.
 /// </summary>
 public static int GetTransactionTypeIndex ( InvoiceOrCreditNoteTransaction transaction )  
 {
  int ret;
  PersonalAccountEntry entry = default;
  // The entry wrapper is copied from the transaction and disposed in the outermost finally block,
  // after the index is known.
  entry = new PersonalAccountEntry(transaction . GetPersonalAccountEntry());
  try
  {
   PersonalAccountEntryOpenItem openItem = default;
   openItem = new PersonalAccountEntryOpenItem();
   try
   {
    bool creditNote;
    if ( entry . HasPersonalAccountEntryOpenItem() )
    {
     openItem . Assign(entry . GetPersonalAccountEntryOpenItem());
     // An open item that reports IsInvoice yields index 0 with creditNote false, and any other
     // open item yields 1 with creditNote true.
     if ( openItem . IsInvoice() )
     {
      ret = 0;
      creditNote = false;

     }
     else
     {
      ret = 1;
      creditNote = true;

     }

    }
    else
    {
     NominalLedgerEntry nominalEntry = default;
     // This branch runs only when the entry has no open item. The nominal entry is wrapped only
     // for reading IsDebit.
     nominalEntry = new NominalLedgerEntry(entry . GetNominalLedgerEntry());
     try
     {
      bool debit;
      debit = nominalEntry . IsDebit();
      // Without an open item, the debit side decides: for a customer a debit is an invoice, for a
      // supplier a credit is.
      creditNote = entry . GetPersonalAccountShort() . IsCustomer()?!debit:debit;
      if ( creditNote )
      {
       ret = 1;

      }
      else
      {
       ret = 0;

      }

     }
     finally{
      nominalEntry . Dispose() ;

     }

    }

    // A final down payment invoice adds two to the base index. For example, a supplier entry with
    // no open item and a debit gives creditNote true, so the index is 1. With a down payment it
    // becomes 3.
    if ( transaction . HasFinalDownPaymentInvoice() )
    {
     if ( creditNote )
     {
      ret = 3;

     }
     else
     {
      ret = 2;

     }

    }

   }
   finally{
    openItem . Dispose() ;

   }

  }
  finally{
   entry . Dispose() ;

  }

  return ret;
 }

}
