using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BaseWrapper;
using FrameworkWrapper;
using Nomledger;
using NomledgerWrapper;
using PersonalAccWrapper;
using VarCom10;
using VFrameworkComponents;
using VNLAccountOpenItem;
using VNomledgerHelpers;
using VPersonalAccountDialogs;
using VPersonalAccStringLists;

namespace VInvoiceOrCreditNoteTransaction {
	public partial class TVInvoiceOrCreditNoteTransactionForm {
		
		private void InitializeComponent() {
			System.Windows.Forms.ToolStripItem[] toolStripItemArray1 = null;
			System.Windows.Forms.ToolStripItem[] toolStripItemArray2 = null;
			System.Windows.Forms.ToolStripItem[] toolStripItemArray3 = null;
			System.Windows.Forms.ToolStripItem[] toolStripItemArray4 = null;
			System.Windows.Forms.ToolStripItem[] toolStripItemArray5 = null;
			System.Windows.Forms.ToolStripItem[] toolStripItemArray6 = null;
			System.Windows.Forms.ToolStripItem[] toolStripItemArray7 = null;
			System.Windows.Forms.ToolStripItem[] toolStripItemArray8 = null;
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager componentResourceManager1 = new System.ComponentModel.ComponentResourceManager(typeof(TVInvoiceOrCreditNoteTransactionForm));
			this.ClientToolBar = new VarCom10.TVToolBar();
			this.BackToolButton = new System.Windows.Forms.ToolStripButton();
			this.DetailToolButton = new System.Windows.Forms.ToolStripButton();
			this.ToolButton1 = new System.Windows.Forms.ToolStripSeparator();
			this.NewButton = new System.Windows.Forms.ToolStripSplitButton();
			this.SaveButton = new System.Windows.Forms.ToolStripButton();
			this.DeleteButton = new System.Windows.Forms.ToolStripButton();
			this.ToolButton9 = new System.Windows.Forms.ToolStripSeparator();
			this.PrintButton = new System.Windows.Forms.ToolStripSplitButton();
			this.ToolButton10 = new System.Windows.Forms.ToolStripSeparator();
			this.FirstToolButton = new System.Windows.Forms.ToolStripButton();
			this.UpToolButton = new System.Windows.Forms.ToolStripButton();
			this.DownToolButton = new System.Windows.Forms.ToolStripButton();
			this.LastToolButton = new System.Windows.Forms.ToolStripButton();
			this.ToolButton3 = new System.Windows.Forms.ToolStripSeparator();
			this.FirmaComboBox = new VarCom10.TVCompanyComboBox();
			this.ToolButton4 = new System.Windows.Forms.ToolStripSeparator();
			this.ReloadToolButton = new System.Windows.Forms.ToolStripButton();
			this.ToolButton2 = new System.Windows.Forms.ToolStripButton();
			this.ToolButton11 = new System.Windows.Forms.ToolStripSeparator();
			this.SaveUnfinishedToolButton = new System.Windows.Forms.ToolStripButton();
			this.ToolButton8 = new System.Windows.Forms.ToolStripButton();
			this.SearchTransactionToolButton = new System.Windows.Forms.ToolStripButton();
			this.ToolButton5 = new System.Windows.Forms.ToolStripButton();
			this.ToolButton6 = new System.Windows.Forms.ToolStripSeparator();
			this.OpenCustomerToolButton = new System.Windows.Forms.ToolStripButton();
			this.EInvoiceToolButton = new System.Windows.Forms.ToolStripButton();
			this.ChartOfAccountsToolButton = new System.Windows.Forms.ToolStripButton();
			this.InputESRToolButton = new System.Windows.Forms.ToolStripButton();
			this.InputSwissQRCodeToolButton = new System.Windows.Forms.ToolStripButton();
			this.OpenNLAllocationToolButton = new System.Windows.Forms.ToolStripButton();
			this.LoadOpenItemsToolButton = new System.Windows.Forms.ToolStripButton();
			this.InputLoopToolButton = new System.Windows.Forms.ToolStripDropDownButton();
			this.InputLoopPopupMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.Loop1 = new System.Windows.Forms.ToolStripMenuItem();
			this.TransactionDate1 = new System.Windows.Forms.ToolStripMenuItem();
			this.TransactionType1 = new System.Windows.Forms.ToolStripMenuItem();
			this.CustomerSupplier1 = new System.Windows.Forms.ToolStripMenuItem();
			this.DocumentType1 = new System.Windows.Forms.ToolStripMenuItem();
			this.ReferenceDate1 = new System.Windows.Forms.ToolStripMenuItem();
			this.ReferenceNumber1 = new System.Windows.Forms.ToolStripMenuItem();
			this.TntToolButton2 = new System.Windows.Forms.ToolStripSeparator();
			this.ToolButtonCallArchive = new System.Windows.Forms.ToolStripButton();
			this.ToolButtonCallNativeArchive = new System.Windows.Forms.ToolStripButton();
			this.TntToolButton1 = new System.Windows.Forms.ToolStripButton();
			this.PrintPopupMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.PrintTransactionAction1 = new System.Windows.Forms.ToolStripMenuItem();
			this.PrintInternDocument1 = new System.Windows.Forms.ToolStripMenuItem();
			this.PrintBatchAction1 = new System.Windows.Forms.ToolStripMenuItem();
			this.VPageControlWithoutTabs1 = new VarCom10.TVPageControlWithoutTabs();
			this.ListTabSheet = new System.Windows.Forms.TabPage();
			this.VInvoiceOrCreditNoteTransactionListFrame1 = new TVInvoiceOrCreditNoteTransactionListFrame();
			this.DetailTabSheet = new System.Windows.Forms.TabPage();
			this.InvoiceOrCreditNoteTransactionDetailFrame_0 = new TVInvoiceOrCreditNoteTransactionDetailPanel();
			this.BatchTabSheet = new System.Windows.Forms.TabPage();
			this.BatchListPanel1 = new TVBatchListPanel();
			this.SearchListTabSheet = new System.Windows.Forms.TabPage();
			this.VTransactionSearchListFrame1 = new TVTransactionSearchListFrame();
			this.SearchDetailTabSheet = new System.Windows.Forms.TabPage();
			this.InvoiceOrCreditNoteTransactionDetailFrame_1 = new TVInvoiceOrCreditNoteTransactionDetailPanel();
			this.NLAllocationListTabSheet = new System.Windows.Forms.TabPage();
			this.NLAccountOpenItemAllocationListPanel1 = new VNLAccountOpenItem.TVNLAccountOpenItemAllocationListPanel();
			this.NLAllocationDetailTabSheet = new System.Windows.Forms.TabPage();
			this.NLAccountOpenItemAllocationDetailPanel1 = new VNLAccountOpenItem.TVNLAccountOpenItemAllocationDetailPanel();
			this.NLAdjustmentDetailTabSheet = new System.Windows.Forms.TabPage();
			this.AllocationAdjustmentDetailPanel1 = new VNLAccountOpenItem.TVNLAccountAllocationAdjustmentDetailPanel();
			this.CreditOpenItemDetailTabSheet = new System.Windows.Forms.TabPage();
			this.CreditNLAccountOpenItemDetailPanel = new VNLAccountOpenItem.TVNLAccountOpenItemDetailPanel();
			this.DebitOpenItemDetailTabSheet = new System.Windows.Forms.TabPage();
			this.DebitNLAccountOpenItemDetailPanel = new VNLAccountOpenItem.TVNLAccountOpenItemDetailPanel();
			this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
			this.BoStatusBar = new System.Windows.Forms.StatusStrip();
			this.ActionList1 = new VarCom10.TTntActionList(this.components);
			this.StopAction = new Burkovsky.Controls.TTntAction();
			this.SaveUnfinishedAction = new Burkovsky.Controls.TTntAction();
			this.ReverseTransactionAction = new Burkovsky.Controls.TTntAction();
			this.SearchTransactionAction = new Burkovsky.Controls.TTntAction();
			this.CloseWithoutCloseBatch = new Burkovsky.Controls.TTntAction();
			this.OpenCustomerAction = new Burkovsky.Controls.TTntAction();
			this.EInvoiceAction = new Burkovsky.Controls.TTntAction();
			this.ChartOfAccountsAction = new Burkovsky.Controls.TTntAction();
			this.InputESRAction = new Burkovsky.Controls.TTntAction();
			this.InputSwissQRCodeAction = new Burkovsky.Controls.TTntAction();
			this.OpenNLAllocationAction = new Burkovsky.Controls.TTntAction();
			this.LoadOpenItemsAction = new Burkovsky.Controls.TTntAction();
			this.InvoiceLoopTransactionDateAction = new Burkovsky.Controls.TTntAction();
			this.InvoiceLoopTransactionTypeAction = new Burkovsky.Controls.TTntAction();
			this.InvoiceLoopPAAction = new Burkovsky.Controls.TTntAction();
			this.InvoiceLoopDocumentTypeAction = new Burkovsky.Controls.TTntAction();
			this.InvoiceLoopDocumentDateAction = new Burkovsky.Controls.TTntAction();
			this.InvoiceLoopReferenceNumberAction = new Burkovsky.Controls.TTntAction();
			this.ActionCallArchive = new Burkovsky.Controls.TTntAction();
			this.ActionCallNativeArchive = new Burkovsky.Controls.TTntAction();
			this.ArchiveAction = new Burkovsky.Controls.TTntAction();
			this.PrintPostingDocumentAction = new Burkovsky.Controls.TTntAction();
			this.PrintInternDocumentAction = new Burkovsky.Controls.TTntAction();
			this.PrintBatchAction = new Burkovsky.Controls.TTntAction();
			this.sharedImageList11 = new VarCom10.SharedImageList1(this.components);
			this.BaseImageListSmall = this.sharedImageList11.NewImageList(this.components, this.sharedImageList11.GetSharedImageLists().BaseImageListSmall);
			this.Extra = new System.Windows.Forms.ToolStripMenuItem();
			this.SaveUnfinishedMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.Cancel = new System.Windows.Forms.ToolStripMenuItem();
			this.SearchTransactionMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.CloseWithoutClosingBatchMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.OpenCustomer1 = new System.Windows.Forms.ToolStripMenuItem();
			this.EInvoice1 = new System.Windows.Forms.ToolStripMenuItem();
			this.ChartOfAccountsAction1 = new System.Windows.Forms.ToolStripMenuItem();
			this.InputESR1 = new System.Windows.Forms.ToolStripMenuItem();
			this.InputSwissQRCode1 = new System.Windows.Forms.ToolStripMenuItem();
			this.OpenNLAllocation1 = new System.Windows.Forms.ToolStripMenuItem();
			this.LoadOpenItems1 = new System.Windows.Forms.ToolStripMenuItem();
			this.CursorFocus1 = new System.Windows.Forms.ToolStripMenuItem();
			this.TransactionDate2 = new System.Windows.Forms.ToolStripMenuItem();
			this.TransactionType2 = new System.Windows.Forms.ToolStripMenuItem();
			this.CustomerSupplier2 = new System.Windows.Forms.ToolStripMenuItem();
			this.DocumentType2 = new System.Windows.Forms.ToolStripMenuItem();
			this.DocumentDate1 = new System.Windows.Forms.ToolStripMenuItem();
			this.ReferenceNumber2 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.Archive1 = new System.Windows.Forms.ToolStripMenuItem();
			this.ArchiviertenBeleganzeigenStandardarchiv1 = new System.Windows.Forms.ToolStripMenuItem();
			this.Archive2 = new System.Windows.Forms.ToolStripMenuItem();
			this.Translator = new VarCom10.TVTranslator();
			this.ToolbarTranslator = new VarCom10.TVTranslator();
			this.HelpInfo = new VarCom10.TVHelpInfo(this.components);
			this.TransactionSearchObjectDetails = new VarCom10.TVObjectDetails();
			this.ExtraMenu = new System.Windows.Forms.MenuStrip();
			this.ClientToolBar.SuspendLayout();
			this.InputLoopPopupMenu.SuspendLayout();
			this.PrintPopupMenu.SuspendLayout();
			this.VPageControlWithoutTabs1.SuspendLayout();
			this.ListTabSheet.SuspendLayout();
			this.DetailTabSheet.SuspendLayout();
			this.BatchTabSheet.SuspendLayout();
			this.SearchListTabSheet.SuspendLayout();
			this.SearchDetailTabSheet.SuspendLayout();
			this.NLAllocationListTabSheet.SuspendLayout();
			this.NLAllocationDetailTabSheet.SuspendLayout();
			this.NLAdjustmentDetailTabSheet.SuspendLayout();
			this.CreditOpenItemDetailTabSheet.SuspendLayout();
			this.DebitOpenItemDetailTabSheet.SuspendLayout();
			this.BoStatusBar.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ActionList1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Translator)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ToolbarTranslator)).BeginInit();
			this.ExtraMenu.SuspendLayout();
			this.SuspendLayout();
			// 
			// ClientToolBar
			// 
			toolStripItemArray1 = new System.Windows.Forms.ToolStripItem[36] {
			this.BackToolButton, this.DetailToolButton, this.ToolButton1, this.NewButton, this.SaveButton, this.DeleteButton, this.ToolButton9, this.PrintButton, this.ToolButton10, this.FirstToolButton, this.UpToolButton, this.DownToolButton, this.LastToolButton, this.ToolButton3, this.FirmaComboBox, this.ToolButton4, this.ReloadToolButton, this.ToolButton2, this.ToolButton11, this.SaveUnfinishedToolButton, this.ToolButton8, this.SearchTransactionToolButton, this.ToolButton5, this.ToolButton6, this.OpenCustomerToolButton, this.ChartOfAccountsToolButton, this.InputESRToolButton, this.InputSwissQRCodeToolButton, this.OpenNLAllocationToolButton, this.LoadOpenItemsToolButton, this.InputLoopToolButton, this.TntToolButton2, this.ToolButtonCallArchive, this.ToolButtonCallNativeArchive, this.TntToolButton1, this.EInvoiceToolButton};
			this.ClientToolBar.Items.AddRange(toolStripItemArray1);
			this.ClientToolBar.LicensedButtons = ((System.Collections.Generic.List<string>)(componentResourceManager1.GetObject("ClientToolBar.LicensedButtons")));
			this.ClientToolBar.Location = new System.Drawing.Point(0, 0);
			this.ClientToolBar.Name = "ClientToolBar";
			this.ClientToolBar.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.ClientToolBar.Size = new System.Drawing.Size(885, 26);
			this.ClientToolBar.TabIndex = 0;
			this.ClientToolBar.Text = "ClientToolBar";
			// 
			// BackToolButton
			// 
			this.ActionList1.SetAction(this.BackToolButton, null);
			this.BackToolButton.Name = "BackToolButton";
			this.BackToolButton.Size = new System.Drawing.Size(36, 23);
			this.BackToolButton.Text = "Back";
			this.BackToolButton.ToolTipText = "Back";
			// 
			// DetailToolButton
			// 
			this.ActionList1.SetAction(this.DetailToolButton, null);
			this.DetailToolButton.Name = "DetailToolButton";
			this.DetailToolButton.Size = new System.Drawing.Size(41, 23);
			this.DetailToolButton.Text = "Detail";
			this.DetailToolButton.ToolTipText = "Detail";
			// 
			// ToolButton1
			// 
			this.ActionList1.SetAction(this.ToolButton1, null);
			this.ToolButton1.Name = "ToolButton1";
			this.ToolButton1.Size = new System.Drawing.Size(6, 26);
			// 
			// NewButton
			// 
			this.ActionList1.SetAction(this.NewButton, null);
			this.NewButton.Name = "NewButton";
			this.NewButton.Size = new System.Drawing.Size(83, 23);
			this.NewButton.Text = "NewButton";
			// 
			// SaveButton
			// 
			this.ActionList1.SetAction(this.SaveButton, null);
			this.SaveButton.Name = "SaveButton";
			this.SaveButton.Size = new System.Drawing.Size(71, 23);
			this.SaveButton.Text = "SaveButton";
			// 
			// DeleteButton
			// 
			this.ActionList1.SetAction(this.DeleteButton, null);
			this.DeleteButton.Name = "DeleteButton";
			this.DeleteButton.Size = new System.Drawing.Size(80, 23);
			this.DeleteButton.Text = "DeleteButton";
			// 
			// ToolButton9
			// 
			this.ActionList1.SetAction(this.ToolButton9, null);
			this.ToolButton9.Name = "ToolButton9";
			this.ToolButton9.Size = new System.Drawing.Size(6, 26);
			// 
			// PrintButton
			// 
			this.ActionList1.SetAction(this.PrintButton, null);
			this.PrintButton.Name = "PrintButton";
			this.PrintButton.Size = new System.Drawing.Size(84, 23);
			this.PrintButton.Text = "PrintButton";
			// 
			// ToolButton10
			// 
			this.ActionList1.SetAction(this.ToolButton10, null);
			this.ToolButton10.Name = "ToolButton10";
			this.ToolButton10.Size = new System.Drawing.Size(6, 26);
			// 
			// FirstToolButton
			// 
			this.ActionList1.SetAction(this.FirstToolButton, null);
			this.FirstToolButton.Name = "FirstToolButton";
			this.FirstToolButton.Size = new System.Drawing.Size(33, 23);
			this.FirstToolButton.Text = "First";
			this.FirstToolButton.ToolTipText = "First";
			// 
			// UpToolButton
			// 
			this.ActionList1.SetAction(this.UpToolButton, null);
			this.UpToolButton.Name = "UpToolButton";
			this.UpToolButton.Size = new System.Drawing.Size(56, 23);
			this.UpToolButton.Text = "Previous";
			this.UpToolButton.ToolTipText = "Previous";
			// 
			// DownToolButton
			// 
			this.ActionList1.SetAction(this.DownToolButton, null);
			this.DownToolButton.Name = "DownToolButton";
			this.DownToolButton.Size = new System.Drawing.Size(35, 23);
			this.DownToolButton.Text = "Next";
			this.DownToolButton.ToolTipText = "Next";
			// 
			// LastToolButton
			// 
			this.ActionList1.SetAction(this.LastToolButton, null);
			this.LastToolButton.Name = "LastToolButton";
			this.LastToolButton.Size = new System.Drawing.Size(32, 23);
			this.LastToolButton.Text = "Last";
			this.LastToolButton.ToolTipText = "Last";
			// 
			// ToolButton3
			// 
			this.ActionList1.SetAction(this.ToolButton3, null);
			this.ToolButton3.Name = "ToolButton3";
			this.ToolButton3.Size = new System.Drawing.Size(6, 26);
			// 
			// FirmaComboBox
			// 
			this.ActionList1.SetAction(this.FirmaComboBox, null);
			this.FirmaComboBox.Name = "FirmaComboBox";
			this.FirmaComboBox.Size = new System.Drawing.Size(121, 23);
			// 
			// ToolButton4
			// 
			this.ActionList1.SetAction(this.ToolButton4, null);
			this.ToolButton4.Name = "ToolButton4";
			this.ToolButton4.Size = new System.Drawing.Size(6, 26);
			// 
			// ReloadToolButton
			// 
			this.ActionList1.SetAction(this.ReloadToolButton, null);
			this.ReloadToolButton.Name = "ReloadToolButton";
			this.ReloadToolButton.Size = new System.Drawing.Size(23, 23);
			// 
			// ToolButton2
			// 
			this.ActionList1.SetAction(this.ToolButton2, this.StopAction);
			this.ToolButton2.Image = ((System.Drawing.Image) (componentResourceManager1.GetObject("ToolButton2.Image")));
			this.ToolButton2.ImageTransparentColor = System.Drawing.Color.White;
			this.ToolButton2.Name = "ToolButton2";
			this.ToolButton2.Size = new System.Drawing.Size(100, 23);
			this.ToolButton2.Text = "Stop Fetching";
			this.ToolButton2.ToolTipText = " Stop Fetching Data";
			// 
			// ToolButton11
			// 
			this.ActionList1.SetAction(this.ToolButton11, null);
			this.ToolButton11.Name = "ToolButton11";
			this.ToolButton11.Size = new System.Drawing.Size(6, 26);
			// 
			// SaveUnfinishedToolButton
			// 
			this.ActionList1.SetAction(this.SaveUnfinishedToolButton, this.SaveUnfinishedAction);
			this.SaveUnfinishedToolButton.Image = ((System.Drawing.Image) (componentResourceManager1.GetObject("SaveUnfinishedToolButton.Image")));
			this.SaveUnfinishedToolButton.ImageTransparentColor = System.Drawing.Color.White;
			this.SaveUnfinishedToolButton.Name = "SaveUnfinishedToolButton";
			this.SaveUnfinishedToolButton.Size = new System.Drawing.Size(111, 20);
			this.SaveUnfinishedToolButton.Text = "Save Unfinished";
			this.SaveUnfinishedToolButton.ToolTipText = " Save Unfinished";
			// 
			// ToolButton8
			// 
			this.ActionList1.SetAction(this.ToolButton8, this.ReverseTransactionAction);
			this.ToolButton8.Image = ((System.Drawing.Image) (componentResourceManager1.GetObject("ToolButton8.Image")));
			this.ToolButton8.ImageTransparentColor = System.Drawing.Color.White;
			this.ToolButton8.Name = "ToolButton8";
			this.ToolButton8.Size = new System.Drawing.Size(63, 20);
			this.ToolButton8.Text = "Cancel";
			this.ToolButton8.ToolTipText = "Cancel Transaction";
			// 
			// SearchTransactionToolButton
			// 
			this.ActionList1.SetAction(this.SearchTransactionToolButton, this.SearchTransactionAction);
			this.SearchTransactionToolButton.Image = ((System.Drawing.Image) (componentResourceManager1.GetObject("SearchTransactionToolButton.Image")));
			this.SearchTransactionToolButton.ImageTransparentColor = System.Drawing.Color.White;
			this.SearchTransactionToolButton.Name = "SearchTransactionToolButton";
			this.SearchTransactionToolButton.Size = new System.Drawing.Size(127, 20);
			this.SearchTransactionToolButton.Text = "Search Transaction";
			this.SearchTransactionToolButton.ToolTipText = " Search Transaction";
			// 
			// ToolButton5
			// 
			this.ActionList1.SetAction(this.ToolButton5, this.CloseWithoutCloseBatch);
			this.ToolButton5.Image = ((System.Drawing.Image) (componentResourceManager1.GetObject("ToolButton5.Image")));
			this.ToolButton5.ImageTransparentColor = System.Drawing.Color.White;
			this.ToolButton5.Name = "ToolButton5";
			this.ToolButton5.Size = new System.Drawing.Size(167, 20);
			this.ToolButton5.Text = "Close Without Close Batch";
			this.ToolButton5.ToolTipText = " Close Without Close Batch";
			// 
			// ToolButton6
			// 
			this.ActionList1.SetAction(this.ToolButton6, null);
			this.ToolButton6.Name = "ToolButton6";
			this.ToolButton6.Size = new System.Drawing.Size(6, 6);
			// 
			// OpenCustomerToolButton
			// 
			this.ActionList1.SetAction(this.OpenCustomerToolButton, this.OpenCustomerAction);
			this.OpenCustomerToolButton.Image = ((System.Drawing.Image) (componentResourceManager1.GetObject("OpenCustomerToolButton.Image")));
			this.OpenCustomerToolButton.ImageTransparentColor = System.Drawing.Color.White;
			this.OpenCustomerToolButton.Name = "OpenCustomerToolButton";
			this.OpenCustomerToolButton.Size = new System.Drawing.Size(108, 20);
			this.OpenCustomerToolButton.Text = "OpenCustomer";
			this.OpenCustomerToolButton.ToolTipText = "Open Customer";
			// 
			// EInvoiceToolButton
			// 
			this.ActionList1.SetAction(this.EInvoiceToolButton, this.EInvoiceAction);
			this.EInvoiceToolButton.Image = ((System.Drawing.Image) (componentResourceManager1.GetObject("EInvoiceToolButton.Image")));
			this.EInvoiceToolButton.ImageTransparentColor = System.Drawing.Color.White;
			this.EInvoiceToolButton.Name = "EInvoiceToolButton";
			this.EInvoiceToolButton.Size = new System.Drawing.Size(108, 20);
			this.EInvoiceToolButton.Text = "EInvoice";
			this.EInvoiceToolButton.ToolTipText = "EInvoice";
			// 
			// ChartOfAccountsToolButton
			// 
			this.ActionList1.SetAction(this.ChartOfAccountsToolButton, this.ChartOfAccountsAction);
			this.ChartOfAccountsToolButton.Image = ((System.Drawing.Image) (componentResourceManager1.GetObject("ChartOfAccountsToolButton.Image")));
			this.ChartOfAccountsToolButton.ImageTransparentColor = System.Drawing.Color.White;
			this.ChartOfAccountsToolButton.Name = "ChartOfAccountsToolButton";
			this.ChartOfAccountsToolButton.Size = new System.Drawing.Size(154, 20);
			this.ChartOfAccountsToolButton.Text = "ChartOfAccountsAction";
			this.ChartOfAccountsToolButton.ToolTipText = "Open Chart of Accounts";
			// 
			// InputESRToolButton
			// 
			this.ActionList1.SetAction(this.InputESRToolButton, this.InputESRAction);
			this.InputESRToolButton.Image = ((System.Drawing.Image) (componentResourceManager1.GetObject("InputESRToolButton.Image")));
			this.InputESRToolButton.ImageTransparentColor = System.Drawing.Color.White;
			this.InputESRToolButton.Name = "InputESRToolButton";
			this.InputESRToolButton.Size = new System.Drawing.Size(77, 20);
			this.InputESRToolButton.Text = "Input ESR";
			this.InputESRToolButton.ToolTipText = "Input OCR-B-Data";
			// 
			// InputSwissQRCodeToolButton
			// 
			this.ActionList1.SetAction(this.InputSwissQRCodeToolButton, this.InputSwissQRCodeAction);
			this.InputSwissQRCodeToolButton.Image = ((System.Drawing.Image) (componentResourceManager1.GetObject("InputSwissQRCodeToolButton.Image")));
			this.InputSwissQRCodeToolButton.ImageTransparentColor = System.Drawing.Color.White;
			this.InputSwissQRCodeToolButton.Name = "InputSwissQRCodeToolButton";
			this.InputSwissQRCodeToolButton.Size = new System.Drawing.Size(77, 20);
			this.InputSwissQRCodeToolButton.Text = "Input Swiss-QR-Code";
			this.InputSwissQRCodeToolButton.ToolTipText = "Input Swiss-QR-Code-Data";
			// 
			// OpenNLAllocationToolButton
			// 
			this.ActionList1.SetAction(this.OpenNLAllocationToolButton, this.OpenNLAllocationAction);
			this.OpenNLAllocationToolButton.Image = ((System.Drawing.Image) (componentResourceManager1.GetObject("OpenNLAllocationToolButton.Image")));
			this.OpenNLAllocationToolButton.ImageTransparentColor = System.Drawing.Color.White;
			this.OpenNLAllocationToolButton.Name = "OpenNLAllocationToolButton";
			this.OpenNLAllocationToolButton.Size = new System.Drawing.Size(136, 20);
			this.OpenNLAllocationToolButton.Text = "Open N/L Allocation";
			this.OpenNLAllocationToolButton.ToolTipText = "Open N/L Allocation";
			// 
			// LoadOpenItemsToolButton
			// 
			this.ActionList1.SetAction(this.LoadOpenItemsToolButton, this.LoadOpenItemsAction);
			this.LoadOpenItemsToolButton.Image = ((System.Drawing.Image) (componentResourceManager1.GetObject("LoadOpenItemsToolButton.Image")));
			this.LoadOpenItemsToolButton.ImageTransparentColor = System.Drawing.Color.White;
			this.LoadOpenItemsToolButton.Name = "LoadOpenItemsToolButton";
			this.LoadOpenItemsToolButton.Size = new System.Drawing.Size(117, 20);
			this.LoadOpenItemsToolButton.Text = "Load Open Items";
			this.LoadOpenItemsToolButton.ToolTipText = "Load Open Items";
			// 
			// InputLoopToolButton
			// 
			this.ActionList1.SetAction(this.InputLoopToolButton, null);
			this.InputLoopToolButton.DropDown = this.InputLoopPopupMenu;
			this.InputLoopToolButton.Image = ((System.Drawing.Image) (componentResourceManager1.GetObject("InputLoopToolButton.Image")));
			this.InputLoopToolButton.Name = "InputLoopToolButton";
			this.InputLoopToolButton.Size = new System.Drawing.Size(151, 20);
			this.InputLoopToolButton.Text = "InputLoopToolButton";
			this.InputLoopToolButton.ToolTipText = " ";
			// 
			// InputLoopPopupMenu
			// 
			toolStripItemArray2 = new System.Windows.Forms.ToolStripItem[1] {this.Loop1};
			this.InputLoopPopupMenu.Items.AddRange(toolStripItemArray2);
			this.InputLoopPopupMenu.Name = "InputLoopPopupMenu";
			this.InputLoopPopupMenu.OwnerItem = this.InputLoopToolButton;
			this.InputLoopPopupMenu.Size = new System.Drawing.Size(144, 26);
			// 
			// Loop1
			// 
			this.ActionList1.SetAction(this.Loop1, null);
			toolStripItemArray3 = new System.Windows.Forms.ToolStripItem[6] {this.TransactionDate1, this.TransactionType1, this.CustomerSupplier1, this.DocumentType1, this.ReferenceDate1, this.ReferenceNumber1};
			this.Loop1.DropDownItems.AddRange(toolStripItemArray3);
			this.Loop1.Name = "Loop1";
			this.Loop1.Size = new System.Drawing.Size(143, 22);
			this.Loop1.Text = "Cursor Focus";
			// 
			// TransactionDate1
			// 
			this.ActionList1.SetAction(this.TransactionDate1, this.InvoiceLoopTransactionDateAction);
			this.TransactionDate1.ImageTransparentColor = System.Drawing.Color.White;
			this.TransactionDate1.Name = "TransactionDate1";
			this.TransactionDate1.Size = new System.Drawing.Size(174, 22);
			this.TransactionDate1.Text = "Transaction Date";
			// 
			// TransactionType1
			// 
			this.ActionList1.SetAction(this.TransactionType1, this.InvoiceLoopTransactionTypeAction);
			this.TransactionType1.ImageTransparentColor = System.Drawing.Color.White;
			this.TransactionType1.Name = "TransactionType1";
			this.TransactionType1.Size = new System.Drawing.Size(174, 22);
			this.TransactionType1.Text = "Transaction Type";
			// 
			// CustomerSupplier1
			// 
			this.ActionList1.SetAction(this.CustomerSupplier1, this.InvoiceLoopPAAction);
			this.CustomerSupplier1.ImageTransparentColor = System.Drawing.Color.White;
			this.CustomerSupplier1.Name = "CustomerSupplier1";
			this.CustomerSupplier1.Size = new System.Drawing.Size(174, 22);
			this.CustomerSupplier1.Text = "Customer/Supplier";
			// 
			// DocumentType1
			// 
			this.ActionList1.SetAction(this.DocumentType1, this.InvoiceLoopDocumentTypeAction);
			this.DocumentType1.ImageTransparentColor = System.Drawing.Color.White;
			this.DocumentType1.Name = "DocumentType1";
			this.DocumentType1.Size = new System.Drawing.Size(174, 22);
			this.DocumentType1.Text = "Document Type";
			// 
			// ReferenceDate1
			// 
			this.ActionList1.SetAction(this.ReferenceDate1, this.InvoiceLoopDocumentDateAction);
			this.ReferenceDate1.ImageTransparentColor = System.Drawing.Color.White;
			this.ReferenceDate1.Name = "ReferenceDate1";
			this.ReferenceDate1.Size = new System.Drawing.Size(174, 22);
			this.ReferenceDate1.Text = "Document Date";
			// 
			// ReferenceNumber1
			// 
			this.ActionList1.SetAction(this.ReferenceNumber1, this.InvoiceLoopReferenceNumberAction);
			this.ReferenceNumber1.ImageTransparentColor = System.Drawing.Color.White;
			this.ReferenceNumber1.Name = "ReferenceNumber1";
			this.ReferenceNumber1.Size = new System.Drawing.Size(174, 22);
			this.ReferenceNumber1.Text = "Reference Number";
			// 
			// TntToolButton2
			// 
			this.ActionList1.SetAction(this.TntToolButton2, null);
			this.TntToolButton2.Name = "TntToolButton2";
			this.TntToolButton2.Size = new System.Drawing.Size(6, 6);
			// 
			// ToolButtonCallArchive
			// 
			this.ActionList1.SetAction(this.ToolButtonCallArchive, this.ActionCallArchive);
			this.ToolButtonCallArchive.Image = ((System.Drawing.Image) (componentResourceManager1.GetObject("ToolButtonCallArchive.Image")));
			this.ToolButtonCallArchive.ImageTransparentColor = System.Drawing.Color.White;
			this.ToolButtonCallArchive.Name = "ToolButtonCallArchive";
			this.ToolButtonCallArchive.Size = new System.Drawing.Size(173, 20);
			this.ToolButtonCallArchive.Text = "Archivierten Beleg anzeigen";
			this.ToolButtonCallArchive.ToolTipText = "Archivierte Belege anzeigen";
			// 
			// ToolButtonCallNativeArchive
			// 
			this.ActionList1.SetAction(this.ToolButtonCallNativeArchive, this.ActionCallNativeArchive);
			this.ToolButtonCallNativeArchive.Image = ((System.Drawing.Image) (componentResourceManager1.GetObject("ToolButtonCallNativeArchive.Image")));
			this.ToolButtonCallNativeArchive.ImageTransparentColor = System.Drawing.Color.White;
			this.ToolButtonCallNativeArchive.Name = "ToolButtonCallNativeArchive";
			this.ToolButtonCallNativeArchive.Size = new System.Drawing.Size(259, 20);
			this.ToolButtonCallNativeArchive.Text = "Archivierten Beleg anzeigen (Standardarchiv";
			this.ToolButtonCallNativeArchive.ToolTipText = "Archivierten Beleg anzeigen (Standardarchiv";
			// 
			// TntToolButton1
			// 
			this.ActionList1.SetAction(this.TntToolButton1, this.ArchiveAction);
			this.TntToolButton1.Image = ((System.Drawing.Image) (componentResourceManager1.GetObject("TntToolButton1.Image")));
			this.TntToolButton1.ImageTransparentColor = System.Drawing.Color.White;
			this.TntToolButton1.Name = "TntToolButton1";
			this.TntToolButton1.Size = new System.Drawing.Size(67, 20);
			this.TntToolButton1.Text = "Archive";
			// 
			// PrintPopupMenu
			// 
			toolStripItemArray4 = new System.Windows.Forms.ToolStripItem[3] {this.PrintTransactionAction1, this.PrintInternDocument1, this.PrintBatchAction1};
			this.PrintPopupMenu.Items.AddRange(toolStripItemArray4);
			this.PrintPopupMenu.Name = "PrintPopupMenu";
			this.PrintPopupMenu.Size = new System.Drawing.Size(207, 70);
			// 
			// PrintTransactionAction1
			// 
			this.ActionList1.SetAction(this.PrintTransactionAction1, this.PrintPostingDocumentAction);
			this.PrintTransactionAction1.ImageTransparentColor = System.Drawing.Color.White;
			this.PrintTransactionAction1.Name = "PrintTransactionAction1";
			this.PrintTransactionAction1.Size = new System.Drawing.Size(206, 22);
			this.PrintTransactionAction1.Text = "Print Posting Documents";
			// 
			// PrintInternDocument1
			// 
			this.ActionList1.SetAction(this.PrintInternDocument1, this.PrintInternDocumentAction);
			this.PrintInternDocument1.ImageTransparentColor = System.Drawing.Color.White;
			this.PrintInternDocument1.Name = "PrintInternDocument1";
			this.PrintInternDocument1.Size = new System.Drawing.Size(206, 22);
			this.PrintInternDocument1.Text = "Print Internal Document";
			// 
			// PrintBatchAction1
			// 
			this.ActionList1.SetAction(this.PrintBatchAction1, this.PrintBatchAction);
			this.PrintBatchAction1.ImageTransparentColor = System.Drawing.Color.White;
			this.PrintBatchAction1.Name = "PrintBatchAction1";
			this.PrintBatchAction1.Size = new System.Drawing.Size(206, 22);
			this.PrintBatchAction1.Text = "Print Batch";
			// 
			// VPageControlWithoutTabs1
			// 
			this.VPageControlWithoutTabs1.ActivePage = this.ListTabSheet;
			this.VPageControlWithoutTabs1.ActivePageIndex = 0;
			this.VPageControlWithoutTabs1.Controls.Add(this.ListTabSheet);
			this.VPageControlWithoutTabs1.Controls.Add(this.DetailTabSheet);
			this.VPageControlWithoutTabs1.Controls.Add(this.BatchTabSheet);
			this.VPageControlWithoutTabs1.Controls.Add(this.SearchListTabSheet);
			this.VPageControlWithoutTabs1.Controls.Add(this.SearchDetailTabSheet);
			this.VPageControlWithoutTabs1.Controls.Add(this.NLAllocationListTabSheet);
			this.VPageControlWithoutTabs1.Controls.Add(this.NLAllocationDetailTabSheet);
			this.VPageControlWithoutTabs1.Controls.Add(this.NLAdjustmentDetailTabSheet);
			this.VPageControlWithoutTabs1.Controls.Add(this.CreditOpenItemDetailTabSheet);
			this.VPageControlWithoutTabs1.Controls.Add(this.DebitOpenItemDetailTabSheet);
			this.VPageControlWithoutTabs1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.VPageControlWithoutTabs1.Location = new System.Drawing.Point(0, 26);
			this.VPageControlWithoutTabs1.Multiline = true;
			this.VPageControlWithoutTabs1.Name = "VPageControlWithoutTabs1";
			this.VPageControlWithoutTabs1.SelectedIndex = 0;
			this.VPageControlWithoutTabs1.Size = new System.Drawing.Size(885, 519);
			this.VPageControlWithoutTabs1.TabIndex = 1;
			this.VPageControlWithoutTabs1.TabStop = false;
			// 
			// ListTabSheet
			// 
			this.ActionList1.SetAction(this.ListTabSheet, null);
			this.ListTabSheet.Controls.Add(this.VInvoiceOrCreditNoteTransactionListFrame1);
			this.ListTabSheet.ImageIndex = 1;
			this.ListTabSheet.Location = new System.Drawing.Point(4, 40);
			this.ListTabSheet.Name = "ListTabSheet";
			this.ListTabSheet.Size = new System.Drawing.Size(877, 475);
			this.ListTabSheet.TabIndex = 0;
			// 
			// VInvoiceOrCreditNoteTransactionListFrame1
			// 
			this.VInvoiceOrCreditNoteTransactionListFrame1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.VInvoiceOrCreditNoteTransactionListFrame1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.VInvoiceOrCreditNoteTransactionListFrame1.Location = new System.Drawing.Point(0, 0);
			this.VInvoiceOrCreditNoteTransactionListFrame1.Name = "VInvoiceOrCreditNoteTransactionListFrame1";
			this.VInvoiceOrCreditNoteTransactionListFrame1.Size = new System.Drawing.Size(877, 475);
			this.VInvoiceOrCreditNoteTransactionListFrame1.TabIndex = 0;
			// 
			// DetailTabSheet
			// 
			this.ActionList1.SetAction(this.DetailTabSheet, null);
			this.DetailTabSheet.Controls.Add(this.InvoiceOrCreditNoteTransactionDetailFrame_0);
			this.DetailTabSheet.ImageIndex = 1;
			this.DetailTabSheet.Location = new System.Drawing.Point(4, 40);
			this.DetailTabSheet.Name = "DetailTabSheet";
			this.DetailTabSheet.Size = new System.Drawing.Size(877, 475);
			this.DetailTabSheet.TabIndex = 1;
			// 
			// InvoiceOrCreditNoteTransactionDetailFrame_0
			// 
			this.InvoiceOrCreditNoteTransactionDetailFrame_0.Dock = System.Windows.Forms.DockStyle.Fill;
			this.InvoiceOrCreditNoteTransactionDetailFrame_0.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.InvoiceOrCreditNoteTransactionDetailFrame_0.Location = new System.Drawing.Point(0, 0);
			this.InvoiceOrCreditNoteTransactionDetailFrame_0.Name = "InvoiceOrCreditNoteTransactionDetailFrame_0";
			this.InvoiceOrCreditNoteTransactionDetailFrame_0.Size = new System.Drawing.Size(877, 475);
			this.InvoiceOrCreditNoteTransactionDetailFrame_0.TabIndex = 0;
			// 
			// BatchTabSheet
			// 
			this.ActionList1.SetAction(this.BatchTabSheet, null);
			this.BatchTabSheet.Controls.Add(this.BatchListPanel1);
			this.BatchTabSheet.ImageIndex = 2;
			this.BatchTabSheet.Location = new System.Drawing.Point(4, 40);
			this.BatchTabSheet.Name = "BatchTabSheet";
			this.BatchTabSheet.Size = new System.Drawing.Size(877, 475);
			this.BatchTabSheet.TabIndex = 2;
			// 
			// BatchListPanel1
			// 
			this.BatchListPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.BatchListPanel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.BatchListPanel1.Location = new System.Drawing.Point(0, 0);
			this.BatchListPanel1.Name = "BatchListPanel1";
			this.BatchListPanel1.Size = new System.Drawing.Size(877, 475);
			this.BatchListPanel1.TabIndex = 0;
			// 
			// SearchListTabSheet
			// 
			this.ActionList1.SetAction(this.SearchListTabSheet, null);
			this.SearchListTabSheet.Controls.Add(this.VTransactionSearchListFrame1);
			this.SearchListTabSheet.ImageIndex = 4;
			this.SearchListTabSheet.Location = new System.Drawing.Point(4, 40);
			this.SearchListTabSheet.Name = "SearchListTabSheet";
			this.SearchListTabSheet.Size = new System.Drawing.Size(877, 475);
			this.SearchListTabSheet.TabIndex = 3;
			// 
			// VTransactionSearchListFrame1
			// 
			this.VTransactionSearchListFrame1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.VTransactionSearchListFrame1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.VTransactionSearchListFrame1.Location = new System.Drawing.Point(0, 0);
			this.VTransactionSearchListFrame1.Name = "VTransactionSearchListFrame1";
			this.VTransactionSearchListFrame1.Size = new System.Drawing.Size(877, 475);
			this.VTransactionSearchListFrame1.TabIndex = 0;
			// 
			// SearchDetailTabSheet
			// 
			this.ActionList1.SetAction(this.SearchDetailTabSheet, null);
			this.SearchDetailTabSheet.Controls.Add(this.InvoiceOrCreditNoteTransactionDetailFrame_1);
			this.SearchDetailTabSheet.ImageIndex = 4;
			this.SearchDetailTabSheet.Location = new System.Drawing.Point(4, 40);
			this.SearchDetailTabSheet.Name = "SearchDetailTabSheet";
			this.SearchDetailTabSheet.Size = new System.Drawing.Size(877, 475);
			this.SearchDetailTabSheet.TabIndex = 4;
			this.SearchDetailTabSheet.Text = "SearchDetailTabSheet";
			// 
			// InvoiceOrCreditNoteTransactionDetailFrame_1
			// 
			this.InvoiceOrCreditNoteTransactionDetailFrame_1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.InvoiceOrCreditNoteTransactionDetailFrame_1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.InvoiceOrCreditNoteTransactionDetailFrame_1.Location = new System.Drawing.Point(0, 0);
			this.InvoiceOrCreditNoteTransactionDetailFrame_1.Name = "InvoiceOrCreditNoteTransactionDetailFrame_1";
			this.InvoiceOrCreditNoteTransactionDetailFrame_1.Size = new System.Drawing.Size(877, 475);
			this.InvoiceOrCreditNoteTransactionDetailFrame_1.TabIndex = 0;
			// 
			// NLAllocationListTabSheet
			// 
			this.ActionList1.SetAction(this.NLAllocationListTabSheet, null);
			this.NLAllocationListTabSheet.Controls.Add(this.NLAccountOpenItemAllocationListPanel1);
			this.NLAllocationListTabSheet.ImageIndex = 5;
			this.NLAllocationListTabSheet.Location = new System.Drawing.Point(4, 40);
			this.NLAllocationListTabSheet.Name = "NLAllocationListTabSheet";
			this.NLAllocationListTabSheet.Size = new System.Drawing.Size(877, 475);
			this.NLAllocationListTabSheet.TabIndex = 5;
			this.NLAllocationListTabSheet.Text = "NLAllocationListTabSheet";
			// 
			// NLAccountOpenItemAllocationListPanel1
			// 
			this.NLAccountOpenItemAllocationListPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.NLAccountOpenItemAllocationListPanel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.NLAccountOpenItemAllocationListPanel1.Location = new System.Drawing.Point(0, 0);
			this.NLAccountOpenItemAllocationListPanel1.Name = "NLAccountOpenItemAllocationListPanel1";
			this.NLAccountOpenItemAllocationListPanel1.Size = new System.Drawing.Size(877, 475);
			this.NLAccountOpenItemAllocationListPanel1.TabIndex = 0;
			// 
			// NLAllocationDetailTabSheet
			// 
			this.ActionList1.SetAction(this.NLAllocationDetailTabSheet, null);
			this.NLAllocationDetailTabSheet.Controls.Add(this.NLAccountOpenItemAllocationDetailPanel1);
			this.NLAllocationDetailTabSheet.ImageIndex = 6;
			this.NLAllocationDetailTabSheet.Location = new System.Drawing.Point(4, 40);
			this.NLAllocationDetailTabSheet.Name = "NLAllocationDetailTabSheet";
			this.NLAllocationDetailTabSheet.Size = new System.Drawing.Size(877, 475);
			this.NLAllocationDetailTabSheet.TabIndex = 6;
			this.NLAllocationDetailTabSheet.Text = "NLAllocationDetailTabSheet";
			// 
			// NLAccountOpenItemAllocationDetailPanel1
			// 
			this.NLAccountOpenItemAllocationDetailPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.NLAccountOpenItemAllocationDetailPanel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.NLAccountOpenItemAllocationDetailPanel1.Location = new System.Drawing.Point(0, 0);
			this.NLAccountOpenItemAllocationDetailPanel1.Name = "NLAccountOpenItemAllocationDetailPanel1";
			this.NLAccountOpenItemAllocationDetailPanel1.Size = new System.Drawing.Size(877, 475);
			this.NLAccountOpenItemAllocationDetailPanel1.TabIndex = 0;
			// 
			// NLAdjustmentDetailTabSheet
			// 
			this.ActionList1.SetAction(this.NLAdjustmentDetailTabSheet, null);
			this.NLAdjustmentDetailTabSheet.BackColor = System.Drawing.Color.Transparent;
			this.NLAdjustmentDetailTabSheet.Controls.Add(this.AllocationAdjustmentDetailPanel1);
			this.NLAdjustmentDetailTabSheet.Location = new System.Drawing.Point(4, 40);
			this.NLAdjustmentDetailTabSheet.Name = "NLAdjustmentDetailTabSheet";
			this.NLAdjustmentDetailTabSheet.Padding = new System.Windows.Forms.Padding(3);
			this.NLAdjustmentDetailTabSheet.Size = new System.Drawing.Size(877, 475);
			this.NLAdjustmentDetailTabSheet.TabIndex = 9;
			this.NLAdjustmentDetailTabSheet.Text = "NLAdjustmentDetailTabSheet";
			// 
			// AllocationAdjustmentDetailPanel1
			// 
			this.AllocationAdjustmentDetailPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.AllocationAdjustmentDetailPanel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.AllocationAdjustmentDetailPanel1.Location = new System.Drawing.Point(3, 3);
			this.AllocationAdjustmentDetailPanel1.Name = "AllocationAdjustmentDetailPanel1";
			this.AllocationAdjustmentDetailPanel1.Size = new System.Drawing.Size(871, 469);
			this.AllocationAdjustmentDetailPanel1.TabIndex = 0;
			// 
			// CreditOpenItemDetailTabSheet
			// 
			this.ActionList1.SetAction(this.CreditOpenItemDetailTabSheet, null);
			this.CreditOpenItemDetailTabSheet.Controls.Add(this.CreditNLAccountOpenItemDetailPanel);
			this.CreditOpenItemDetailTabSheet.ImageIndex = 7;
			this.CreditOpenItemDetailTabSheet.Location = new System.Drawing.Point(4, 40);
			this.CreditOpenItemDetailTabSheet.Name = "CreditOpenItemDetailTabSheet";
			this.CreditOpenItemDetailTabSheet.Size = new System.Drawing.Size(877, 475);
			this.CreditOpenItemDetailTabSheet.TabIndex = 7;
			this.CreditOpenItemDetailTabSheet.Text = "CreditOpenItemDetailTabSheet";
			// 
			// CreditNLAccountOpenItemDetailPanel
			// 
			this.CreditNLAccountOpenItemDetailPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.CreditNLAccountOpenItemDetailPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.CreditNLAccountOpenItemDetailPanel.Location = new System.Drawing.Point(0, 0);
			this.CreditNLAccountOpenItemDetailPanel.Name = "CreditNLAccountOpenItemDetailPanel";
			this.CreditNLAccountOpenItemDetailPanel.Size = new System.Drawing.Size(877, 475);
			this.CreditNLAccountOpenItemDetailPanel.TabIndex = 0;
			// 
			// DebitOpenItemDetailTabSheet
			// 
			this.ActionList1.SetAction(this.DebitOpenItemDetailTabSheet, null);
			this.DebitOpenItemDetailTabSheet.Controls.Add(this.DebitNLAccountOpenItemDetailPanel);
			this.DebitOpenItemDetailTabSheet.ImageIndex = 8;
			this.DebitOpenItemDetailTabSheet.Location = new System.Drawing.Point(4, 40);
			this.DebitOpenItemDetailTabSheet.Name = "DebitOpenItemDetailTabSheet";
			this.DebitOpenItemDetailTabSheet.Size = new System.Drawing.Size(877, 475);
			this.DebitOpenItemDetailTabSheet.TabIndex = 8;
			this.DebitOpenItemDetailTabSheet.Text = "DebitOpenItemDetailTabSheet";
			// 
			// DebitNLAccountOpenItemDetailPanel
			// 
			this.DebitNLAccountOpenItemDetailPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.DebitNLAccountOpenItemDetailPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.DebitNLAccountOpenItemDetailPanel.Location = new System.Drawing.Point(0, 0);
			this.DebitNLAccountOpenItemDetailPanel.Name = "DebitNLAccountOpenItemDetailPanel";
			this.DebitNLAccountOpenItemDetailPanel.Size = new System.Drawing.Size(877, 475);
			this.DebitNLAccountOpenItemDetailPanel.TabIndex = 0;
			// 
			// toolStripStatusLabel1
			// 
			this.ActionList1.SetAction(this.toolStripStatusLabel1, null);
			this.toolStripStatusLabel1.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
			this.toolStripStatusLabel1.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
			this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
			this.toolStripStatusLabel1.Size = new System.Drawing.Size(87, 19);
			this.toolStripStatusLabel1.Text = "\'Last changed\'";
			// 
			// toolStripStatusLabel2
			// 
			this.ActionList1.SetAction(this.toolStripStatusLabel2, null);
			this.toolStripStatusLabel2.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
			this.toolStripStatusLabel2.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
			this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
			this.toolStripStatusLabel2.Size = new System.Drawing.Size(391, 19);
			this.toolStripStatusLabel2.Spring = true;
			// 
			// toolStripStatusLabel3
			// 
			this.ActionList1.SetAction(this.toolStripStatusLabel3, null);
			this.toolStripStatusLabel3.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
			this.toolStripStatusLabel3.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
			this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
			this.toolStripStatusLabel3.Size = new System.Drawing.Size(391, 19);
			this.toolStripStatusLabel3.Spring = true;
			// 
			// BoStatusBar
			// 
			toolStripItemArray5 = new System.Windows.Forms.ToolStripItem[3] {
			this.toolStripStatusLabel1, this.toolStripStatusLabel2, this.toolStripStatusLabel3};
			this.BoStatusBar.Items.AddRange(toolStripItemArray5);
			this.BoStatusBar.Location = new System.Drawing.Point(0, 545);
			this.BoStatusBar.Name = "BoStatusBar";
			this.BoStatusBar.Size = new System.Drawing.Size(885, 24);
			this.BoStatusBar.TabIndex = 2;
			this.BoStatusBar.Tag = "950";
			// 
			// ActionList1
			// 
			this.ActionList1.ActionImages = this.BaseImageListSmall;
			this.ActionList1.Actions.Add(this.StopAction);
			this.ActionList1.Actions.Add(this.SaveUnfinishedAction);
			this.ActionList1.Actions.Add(this.ReverseTransactionAction);
			this.ActionList1.Actions.Add(this.SearchTransactionAction);
			this.ActionList1.Actions.Add(this.CloseWithoutCloseBatch);
			this.ActionList1.Actions.Add(this.OpenCustomerAction);
			this.ActionList1.Actions.Add(this.EInvoiceAction);
			this.ActionList1.Actions.Add(this.ChartOfAccountsAction);
			this.ActionList1.Actions.Add(this.InputESRAction);
			this.ActionList1.Actions.Add(this.InputSwissQRCodeAction);
			this.ActionList1.Actions.Add(this.OpenNLAllocationAction);
			this.ActionList1.Actions.Add(this.LoadOpenItemsAction);
			this.ActionList1.Actions.Add(this.ActionCallArchive);
			this.ActionList1.Actions.Add(this.ActionCallNativeArchive);
			this.ActionList1.Actions.Add(this.ArchiveAction);
			this.ActionList1.Actions.Add(this.PrintBatchAction);
			this.ActionList1.Actions.Add(this.PrintInternDocumentAction);
			this.ActionList1.Actions.Add(this.PrintPostingDocumentAction);
			this.ActionList1.Actions.Add(this.InvoiceLoopReferenceNumberAction);
			this.ActionList1.Actions.Add(this.InvoiceLoopDocumentDateAction);
			this.ActionList1.Actions.Add(this.InvoiceLoopDocumentTypeAction);
			this.ActionList1.Actions.Add(this.InvoiceLoopPAAction);
			this.ActionList1.Actions.Add(this.InvoiceLoopTransactionTypeAction);
			this.ActionList1.Actions.Add(this.InvoiceLoopTransactionDateAction);
			this.ActionList1.BackgroundImage = ((System.Drawing.Image) (componentResourceManager1.GetObject("ActionList1.BackgroundImage")));
			this.ActionList1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.ActionList1.Location = new System.Drawing.Point(750, 28);
			this.ActionList1.MaximumSize = new System.Drawing.Size(26, 26);
			this.ActionList1.MinimumSize = new System.Drawing.Size(26, 26);
			this.ActionList1.Name = "ActionList1";
			this.ActionList1.Size = new System.Drawing.Size(26, 26);
			this.ActionList1.TabIndex = 3;
			this.ActionList1.Visible = false;
			// 
			// StopAction
			// 
			this.StopAction.Category = "";
			this.StopAction.Checked = false;
			this.StopAction.ID = "StopAction";
			this.StopAction.ImageIndex = 42;
			this.StopAction.ShortcutKeys = System.Windows.Forms.Keys.None;
			this.StopAction.Text = "Stop Fetching";
			this.StopAction.ToolTipText = " Stop Fetching Data";
			this.StopAction.Execute += new System.EventHandler(this.StopActionExecute);
			// 
			// SaveUnfinishedAction
			// 
			this.SaveUnfinishedAction.Category = "";
			this.SaveUnfinishedAction.Checked = false;
			this.SaveUnfinishedAction.ID = "SaveUnfinishedAction";
			this.SaveUnfinishedAction.ImageIndex = 54;
			this.SaveUnfinishedAction.ShortcutKeys = System.Windows.Forms.Keys.None;
			this.SaveUnfinishedAction.Text = "Save Unfinished";
			this.SaveUnfinishedAction.ToolTipText = " Save Unfinished";
			this.SaveUnfinishedAction.Execute += new System.EventHandler(this.SaveUnfinishedActionExecute);
			// 
			// ReverseTransactionAction
			// 
			this.ReverseTransactionAction.Category = "";
			this.ReverseTransactionAction.Checked = false;
			this.ReverseTransactionAction.ID = "ReverseTransactionAction";
			this.ReverseTransactionAction.ImageIndex = 79;
			this.ReverseTransactionAction.ShortcutKeys = System.Windows.Forms.Keys.None;
			this.ReverseTransactionAction.Text = "Cancel";
			this.ReverseTransactionAction.ToolTipText = "Cancel Transaction";
			this.ReverseTransactionAction.Execute += new System.EventHandler(this.ReverseTransactionActionExecute);
			// 
			// SearchTransactionAction
			// 
			this.SearchTransactionAction.Category = "";
			this.SearchTransactionAction.Checked = false;
			this.SearchTransactionAction.ID = "SearchTransactionAction";
			this.SearchTransactionAction.ImageIndex = 13;
			this.SearchTransactionAction.ShortcutKeys = System.Windows.Forms.Keys.None;
			this.SearchTransactionAction.Text = "Search Transaction";
			this.SearchTransactionAction.ToolTipText = " Search Transaction";
			this.SearchTransactionAction.Execute += new System.EventHandler(this.SearchTransactionActionExecute);
			// 
			// CloseWithoutCloseBatch
			// 
			this.CloseWithoutCloseBatch.Category = "";
			this.CloseWithoutCloseBatch.Checked = false;
			this.CloseWithoutCloseBatch.ID = "CloseWithoutCloseBatch";
			this.CloseWithoutCloseBatch.ImageIndex = 61;
			this.CloseWithoutCloseBatch.ShortcutKeys = System.Windows.Forms.Keys.None;
			this.CloseWithoutCloseBatch.Text = "Close Without Close Batch";
			this.CloseWithoutCloseBatch.ToolTipText = " Close Without Close Batch";
			this.CloseWithoutCloseBatch.Execute += new System.EventHandler(this.CloseWithoutCloseBatchExecute);
			// 
			// OpenCustomerAction
			// 
			this.OpenCustomerAction.Category = "";
			this.OpenCustomerAction.Checked = false;
			this.OpenCustomerAction.ID = "OpenCustomerAction";
			this.OpenCustomerAction.ImageIndex = 94;
			this.OpenCustomerAction.ShortcutKeys = System.Windows.Forms.Keys.None;
			this.OpenCustomerAction.Text = "OpenCustomer";
			this.OpenCustomerAction.ToolTipText = "Open Customer";
			this.OpenCustomerAction.Execute += new System.EventHandler(this.OpenCustomerActionExecute);
			// 
			// EInvoiceAction
			// 
			this.EInvoiceAction.Category = "";
			this.EInvoiceAction.Checked = false;
			this.EInvoiceAction.ID = "EInvoiceAction";
			this.EInvoiceAction.ImageIndex = 173;
			this.EInvoiceAction.ShortcutKeys = System.Windows.Forms.Keys.None;
			this.EInvoiceAction.Text = "eInvoice";
			this.EInvoiceAction.ToolTipText = "eInvoice";
			this.EInvoiceAction.Execute += new System.EventHandler(this.EInvoiceActionExecute);
			// 
			// ChartOfAccountsAction
			// 
			this.ChartOfAccountsAction.Category = "";
			this.ChartOfAccountsAction.Checked = false;
			this.ChartOfAccountsAction.ID = "ChartOfAccountsAction";
			this.ChartOfAccountsAction.ImageIndex = 36;
			this.ChartOfAccountsAction.ShortcutKeys = System.Windows.Forms.Keys.None;
			this.ChartOfAccountsAction.Text = "ChartOfAccountsAction";
			this.ChartOfAccountsAction.ToolTipText = "Open Chart of Accounts";
			this.ChartOfAccountsAction.Execute += new System.EventHandler(this.ChartOfAccountsActionExecute);
			// 
			// InputESRAction
			// 
			this.InputESRAction.Category = "";
			this.InputESRAction.Checked = false;
			this.InputESRAction.ID = "InputESRAction";
			this.InputESRAction.ImageIndex = 109;
			this.InputESRAction.ShortcutKeys = System.Windows.Forms.Keys.F8;
			this.InputESRAction.Text = "Input ESR";
			this.InputESRAction.ToolTipText = "Input OCR-B-Data";
			this.InputESRAction.Execute += new System.EventHandler(this.InputESRActionExecute);
			// 
			// InputSwissQRCodeAction
			// 
			this.InputSwissQRCodeAction.Category = "";
			this.InputSwissQRCodeAction.Checked = false;
			this.InputSwissQRCodeAction.ID = "InputSwissQRCodeAction";
			this.InputSwissQRCodeAction.ImageIndex = 172;
			this.InputSwissQRCodeAction.ShortcutKeys = System.Windows.Forms.Keys.F7;
			this.InputSwissQRCodeAction.Text = "Input Swiss-QR-Code";
			this.InputSwissQRCodeAction.ToolTipText = "Input Swiss-QR-Code-Data";
			this.InputSwissQRCodeAction.Execute += new System.EventHandler(this.InputSwissQRCodeActionExecute);
			// 
			// OpenNLAllocationAction
			// 
			this.OpenNLAllocationAction.Category = "";
			this.OpenNLAllocationAction.Checked = false;
			this.OpenNLAllocationAction.ID = "OpenNLAllocationAction";
			this.OpenNLAllocationAction.ImageIndex = 50;
			this.OpenNLAllocationAction.ShortcutKeys = System.Windows.Forms.Keys.None;
			this.OpenNLAllocationAction.Text = "Open N/L Allocation";
			this.OpenNLAllocationAction.ToolTipText = "Open N/L Allocation";
			this.OpenNLAllocationAction.Execute += new System.EventHandler(this.OpenNLAllocationActionExecute);
			// 
			// LoadOpenItemsAction
			// 
			this.LoadOpenItemsAction.Category = "";
			this.LoadOpenItemsAction.Checked = false;
			this.LoadOpenItemsAction.ID = "LoadOpenItemsAction";
			this.LoadOpenItemsAction.ImageIndex = 69;
			this.LoadOpenItemsAction.ShortcutKeys = System.Windows.Forms.Keys.None;
			this.LoadOpenItemsAction.Text = "Load Open Items";
			this.LoadOpenItemsAction.ToolTipText = "Load Open Items";
			this.LoadOpenItemsAction.Execute += new System.EventHandler(this.LoadOpenItemsActionExecute);
			// 
			// InvoiceLoopTransactionDateAction
			// 
			this.InvoiceLoopTransactionDateAction.Category = "InputLoop";
			this.InvoiceLoopTransactionDateAction.Checked = false;
			this.InvoiceLoopTransactionDateAction.ID = "InvoiceLoopTransactionDateAction";
			this.InvoiceLoopTransactionDateAction.ShortcutKeys = System.Windows.Forms.Keys.None;
			this.InvoiceLoopTransactionDateAction.Text = "Transaction Date";
			this.InvoiceLoopTransactionDateAction.ToolTipText = "";
			this.InvoiceLoopTransactionDateAction.Execute += new System.EventHandler(this.InvoiceLoopTransactionDateActionExecute);
			// 
			// InvoiceLoopTransactionTypeAction
			// 
			this.InvoiceLoopTransactionTypeAction.Category = "InputLoop";
			this.InvoiceLoopTransactionTypeAction.Checked = false;
			this.InvoiceLoopTransactionTypeAction.ID = "InvoiceLoopTransactionTypeAction";
			this.InvoiceLoopTransactionTypeAction.ShortcutKeys = System.Windows.Forms.Keys.None;
			this.InvoiceLoopTransactionTypeAction.Text = "Transaction Type";
			this.InvoiceLoopTransactionTypeAction.ToolTipText = "";
			this.InvoiceLoopTransactionTypeAction.Execute += new System.EventHandler(this.InvoiceLoopTransactionTypeActionExecute);
			// 
			// InvoiceLoopPAAction
			// 
			this.InvoiceLoopPAAction.Category = "InputLoop";
			this.InvoiceLoopPAAction.Checked = false;
			this.InvoiceLoopPAAction.ID = "InvoiceLoopPAAction";
			this.InvoiceLoopPAAction.ShortcutKeys = System.Windows.Forms.Keys.None;
			this.InvoiceLoopPAAction.Text = "Customer/Supplier";
			this.InvoiceLoopPAAction.ToolTipText = "";
			this.InvoiceLoopPAAction.Execute += new System.EventHandler(this.InvoiceLoopPAActionExecute);
			// 
			// InvoiceLoopDocumentTypeAction
			// 
			this.InvoiceLoopDocumentTypeAction.Category = "InputLoop";
			this.InvoiceLoopDocumentTypeAction.Checked = false;
			this.InvoiceLoopDocumentTypeAction.ID = "InvoiceLoopDocumentTypeAction";
			this.InvoiceLoopDocumentTypeAction.ShortcutKeys = System.Windows.Forms.Keys.None;
			this.InvoiceLoopDocumentTypeAction.Text = "Document Type";
			this.InvoiceLoopDocumentTypeAction.ToolTipText = "";
			this.InvoiceLoopDocumentTypeAction.Execute += new System.EventHandler(this.InvoiceLoopDocumentTypeActionExecute);
			// 
			// InvoiceLoopDocumentDateAction
			// 
			this.InvoiceLoopDocumentDateAction.Category = "InputLoop";
			this.InvoiceLoopDocumentDateAction.Checked = false;
			this.InvoiceLoopDocumentDateAction.ID = "InvoiceLoopDocumentDateAction";
			this.InvoiceLoopDocumentDateAction.ShortcutKeys = System.Windows.Forms.Keys.None;
			this.InvoiceLoopDocumentDateAction.Text = "Document Date";
			this.InvoiceLoopDocumentDateAction.ToolTipText = "";
			this.InvoiceLoopDocumentDateAction.Execute += new System.EventHandler(this.InvoiceLoopDocumentDateActionExecute);
			// 
			// InvoiceLoopReferenceNumberAction
			// 
			this.InvoiceLoopReferenceNumberAction.Category = "InputLoop";
			this.InvoiceLoopReferenceNumberAction.Checked = false;
			this.InvoiceLoopReferenceNumberAction.ID = "InvoiceLoopReferenceNumberAction";
			this.InvoiceLoopReferenceNumberAction.ShortcutKeys = System.Windows.Forms.Keys.None;
			this.InvoiceLoopReferenceNumberAction.Text = "Reference Number";
			this.InvoiceLoopReferenceNumberAction.ToolTipText = "";
			this.InvoiceLoopReferenceNumberAction.Execute += new System.EventHandler(this.InvoiceLoopReferenceNumberActionExecute);
			// 
			// ActionCallArchive
			// 
			this.ActionCallArchive.Category = "";
			this.ActionCallArchive.Checked = false;
			this.ActionCallArchive.ID = "ActionCallArchive";
			this.ActionCallArchive.ImageIndex = 65;
			this.ActionCallArchive.ShortcutKeys = System.Windows.Forms.Keys.None;
			this.ActionCallArchive.Text = "Archivierten Beleg anzeigen";
			this.ActionCallArchive.ToolTipText = "Archivierte Belege anzeigen";
			this.ActionCallArchive.Execute += new System.EventHandler(this.ActionCallArchiveExecute);
			// 
			// ActionCallNativeArchive
			// 
			this.ActionCallNativeArchive.Category = "";
			this.ActionCallNativeArchive.Checked = false;
			this.ActionCallNativeArchive.ID = "ActionCallNativeArchive";
			this.ActionCallNativeArchive.ImageIndex = 38;
			this.ActionCallNativeArchive.ShortcutKeys = System.Windows.Forms.Keys.None;
			this.ActionCallNativeArchive.Text = "Archivierten Beleg anzeigen (Standardarchiv";
			this.ActionCallNativeArchive.ToolTipText = "Archivierten Beleg anzeigen (Standardarchiv";
			this.ActionCallNativeArchive.Execute += new System.EventHandler(this.ActionCallNativeArchiveExecute);
			// 
			// ArchiveAction
			// 
			this.ArchiveAction.Category = "";
			this.ArchiveAction.Checked = false;
			this.ArchiveAction.ID = "ArchiveAction";
			this.ArchiveAction.ImageIndex = 100;
			this.ArchiveAction.ShortcutKeys = System.Windows.Forms.Keys.None;
			this.ArchiveAction.Text = "Archive";
			this.ArchiveAction.ToolTipText = "";
			this.ArchiveAction.Execute += new System.EventHandler(this.ArchiveActionExecute);
			// 
			// PrintPostingDocumentAction
			// 
			this.PrintPostingDocumentAction.Category = "Print";
			this.PrintPostingDocumentAction.Checked = false;
			this.PrintPostingDocumentAction.ID = "PrintPostingDocumentAction";
			this.PrintPostingDocumentAction.ShortcutKeys = System.Windows.Forms.Keys.None;
			this.PrintPostingDocumentAction.Text = "Print Posting Documents";
			this.PrintPostingDocumentAction.ToolTipText = "";
			this.PrintPostingDocumentAction.Execute += new System.EventHandler(this.PrintPostingDocumentActionExecute);
			// 
			// PrintInternDocumentAction
			// 
			this.PrintInternDocumentAction.Category = "Print";
			this.PrintInternDocumentAction.Checked = false;
			this.PrintInternDocumentAction.ID = "PrintInternDocumentAction";
			this.PrintInternDocumentAction.ShortcutKeys = System.Windows.Forms.Keys.None;
			this.PrintInternDocumentAction.Text = "Print Internal Document";
			this.PrintInternDocumentAction.ToolTipText = "";
			this.PrintInternDocumentAction.Execute += new System.EventHandler(this.PrintInternDocumentActionExecute);
			// 
			// PrintBatchAction
			// 
			this.PrintBatchAction.Category = "Print";
			this.PrintBatchAction.Checked = false;
			this.PrintBatchAction.ID = "PrintBatchAction";
			this.PrintBatchAction.ShortcutKeys = System.Windows.Forms.Keys.None;
			this.PrintBatchAction.Text = "Print Batch";
			this.PrintBatchAction.ToolTipText = "";
			this.PrintBatchAction.Execute += new System.EventHandler(this.PrintBatchActionExecute);
			// 
			// Extra
			// 
			this.ActionList1.SetAction(this.Extra, null);
			toolStripItemArray6 = new System.Windows.Forms.ToolStripItem[17] {this.SaveUnfinishedMenuItem, this.Cancel, this.SearchTransactionMenuItem, this.CloseWithoutClosingBatchMenuItem, this.toolStripSeparator1, this.OpenCustomer1, this.ChartOfAccountsAction1, this.InputESR1, this.InputSwissQRCode1, this.OpenNLAllocation1, this.LoadOpenItems1, this.CursorFocus1, this.toolStripSeparator2, this.Archive1, this.ArchiviertenBeleganzeigenStandardarchiv1, this.Archive2, this.EInvoice1};
			this.Extra.DropDownItems.AddRange(toolStripItemArray6);
			this.Extra.MergeAction = System.Windows.Forms.MergeAction.Insert;
			this.Extra.MergeIndex = 6;
			this.Extra.Name = "Extra";
			this.Extra.Size = new System.Drawing.Size(44, 20);
			this.Extra.Text = "E&xtra";
			// 
			// SaveUnfinishedMenuItem
			// 
			this.ActionList1.SetAction(this.SaveUnfinishedMenuItem, this.SaveUnfinishedAction);
			this.SaveUnfinishedMenuItem.Image = ((System.Drawing.Image) (componentResourceManager1.GetObject("SaveUnfinishedMenuItem.Image")));
			this.SaveUnfinishedMenuItem.ImageTransparentColor = System.Drawing.Color.White;
			this.SaveUnfinishedMenuItem.Name = "SaveUnfinishedMenuItem";
			this.SaveUnfinishedMenuItem.Size = new System.Drawing.Size(306, 22);
			this.SaveUnfinishedMenuItem.Text = "Save Unfinished";
			this.SaveUnfinishedMenuItem.ToolTipText = " Save Unfinished";
			// 
			// Cancel
			// 
			this.ActionList1.SetAction(this.Cancel, this.ReverseTransactionAction);
			this.Cancel.Image = ((System.Drawing.Image) (componentResourceManager1.GetObject("Cancel.Image")));
			this.Cancel.ImageTransparentColor = System.Drawing.Color.White;
			this.Cancel.Name = "Cancel";
			this.Cancel.Size = new System.Drawing.Size(306, 22);
			this.Cancel.Text = "Cancel";
			this.Cancel.ToolTipText = "Cancel Transaction";
			// 
			// SearchTransactionMenuItem
			// 
			this.ActionList1.SetAction(this.SearchTransactionMenuItem, this.SearchTransactionAction);
			this.SearchTransactionMenuItem.Image = ((System.Drawing.Image) (componentResourceManager1.GetObject("SearchTransactionMenuItem.Image")));
			this.SearchTransactionMenuItem.ImageTransparentColor = System.Drawing.Color.White;
			this.SearchTransactionMenuItem.Name = "SearchTransactionMenuItem";
			this.SearchTransactionMenuItem.Size = new System.Drawing.Size(306, 22);
			this.SearchTransactionMenuItem.Text = "Search Transaction";
			this.SearchTransactionMenuItem.ToolTipText = " Search Transaction";
			// 
			// CloseWithoutClosingBatchMenuItem
			// 
			this.ActionList1.SetAction(this.CloseWithoutClosingBatchMenuItem, this.CloseWithoutCloseBatch);
			this.CloseWithoutClosingBatchMenuItem.Image = ((System.Drawing.Image) (componentResourceManager1.GetObject("CloseWithoutClosingBatchMenuItem.Image")));
			this.CloseWithoutClosingBatchMenuItem.ImageTransparentColor = System.Drawing.Color.White;
			this.CloseWithoutClosingBatchMenuItem.Name = "CloseWithoutClosingBatchMenuItem";
			this.CloseWithoutClosingBatchMenuItem.Size = new System.Drawing.Size(306, 22);
			this.CloseWithoutClosingBatchMenuItem.Text = "Close Without Close Batch";
			this.CloseWithoutClosingBatchMenuItem.ToolTipText = " Close Without Close Batch";
			// 
			// toolStripSeparator1
			// 
			this.ActionList1.SetAction(this.toolStripSeparator1, null);
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(303, 6);
			// 
			// OpenCustomer1
			// 
			this.ActionList1.SetAction(this.OpenCustomer1, this.OpenCustomerAction);
			this.OpenCustomer1.Image = ((System.Drawing.Image) (componentResourceManager1.GetObject("OpenCustomer1.Image")));
			this.OpenCustomer1.ImageTransparentColor = System.Drawing.Color.White;
			this.OpenCustomer1.Name = "OpenCustomer1";
			this.OpenCustomer1.Size = new System.Drawing.Size(306, 22);
			this.OpenCustomer1.Text = "OpenCustomer";
			this.OpenCustomer1.ToolTipText = "Open Customer";
			// 
			// EInvoice1
			// 
			this.ActionList1.SetAction(this.EInvoice1, this.EInvoiceAction);
			this.EInvoice1.Image = ((System.Drawing.Image) (componentResourceManager1.GetObject("EInvoice1.Image")));
			this.EInvoice1.ImageTransparentColor = System.Drawing.Color.White;
			this.EInvoice1.Name = "EInvoice1";
			this.EInvoice1.Size = new System.Drawing.Size(306, 22);
			this.EInvoice1.Text = "eInvoice";
			this.EInvoice1.ToolTipText = "eInvoice";
			// 
			// ChartOfAccountsAction1
			// 
			this.ActionList1.SetAction(this.ChartOfAccountsAction1, this.ChartOfAccountsAction);
			this.ChartOfAccountsAction1.Image = ((System.Drawing.Image) (componentResourceManager1.GetObject("ChartOfAccountsAction1.Image")));
			this.ChartOfAccountsAction1.ImageTransparentColor = System.Drawing.Color.White;
			this.ChartOfAccountsAction1.Name = "ChartOfAccountsAction1";
			this.ChartOfAccountsAction1.Size = new System.Drawing.Size(306, 22);
			this.ChartOfAccountsAction1.Text = "ChartOfAccountsAction";
			this.ChartOfAccountsAction1.ToolTipText = "Open Chart of Accounts";
			// 
			// InputESR1
			// 
			this.ActionList1.SetAction(this.InputESR1, this.InputESRAction);
			this.InputESR1.Image = ((System.Drawing.Image) (componentResourceManager1.GetObject("InputESR1.Image")));
			this.InputESR1.ImageTransparentColor = System.Drawing.Color.White;
			this.InputESR1.Name = "InputESR1";
			this.InputESR1.ShortcutKeys = System.Windows.Forms.Keys.F8;
			this.InputESR1.Size = new System.Drawing.Size(306, 22);
			this.InputESR1.Text = "Input ESR";
			this.InputESR1.ToolTipText = "Input OCR-B-Data";
			// 
			// InputSwissQRCode1
			// 
			this.ActionList1.SetAction(this.InputSwissQRCode1, this.InputSwissQRCodeAction);
			this.InputSwissQRCode1.Image = ((System.Drawing.Image) (componentResourceManager1.GetObject("InputSwissQRCode1.Image")));
			this.InputSwissQRCode1.ImageTransparentColor = System.Drawing.Color.White;
			this.InputSwissQRCode1.Name = "InputSwissQRCode1";
			this.InputSwissQRCode1.Size = new System.Drawing.Size(306, 22);
			this.InputSwissQRCode1.Text = "Input Swiss-QR-Code";
			this.InputSwissQRCode1.ToolTipText = "InputSwiss-QR-Code-Data";
			// 
			// OpenNLAllocation1
			// 
			this.ActionList1.SetAction(this.OpenNLAllocation1, this.OpenNLAllocationAction);
			this.OpenNLAllocation1.Image = ((System.Drawing.Image) (componentResourceManager1.GetObject("OpenNLAllocation1.Image")));
			this.OpenNLAllocation1.ImageTransparentColor = System.Drawing.Color.White;
			this.OpenNLAllocation1.Name = "OpenNLAllocation1";
			this.OpenNLAllocation1.Size = new System.Drawing.Size(306, 22);
			this.OpenNLAllocation1.Text = "Open N/L Allocation";
			this.OpenNLAllocation1.ToolTipText = "Open N/L Allocation";
			// 
			// LoadOpenItems1
			// 
			this.ActionList1.SetAction(this.LoadOpenItems1, this.LoadOpenItemsAction);
			this.LoadOpenItems1.Image = ((System.Drawing.Image) (componentResourceManager1.GetObject("LoadOpenItems1.Image")));
			this.LoadOpenItems1.ImageTransparentColor = System.Drawing.Color.White;
			this.LoadOpenItems1.Name = "LoadOpenItems1";
			this.LoadOpenItems1.Size = new System.Drawing.Size(306, 22);
			this.LoadOpenItems1.Text = "Load Open Items";
			this.LoadOpenItems1.ToolTipText = "Load Open Items";
			// 
			// CursorFocus1
			// 
			this.ActionList1.SetAction(this.CursorFocus1, null);
			toolStripItemArray7 = new System.Windows.Forms.ToolStripItem[6] {this.TransactionDate2, this.TransactionType2, this.CustomerSupplier2, this.DocumentType2, this.DocumentDate1, this.ReferenceNumber2};
			this.CursorFocus1.DropDownItems.AddRange(toolStripItemArray7);
			this.CursorFocus1.Name = "CursorFocus1";
			this.CursorFocus1.Size = new System.Drawing.Size(306, 22);
			this.CursorFocus1.Text = "Cursor Focus";
			// 
			// TransactionDate2
			// 
			this.ActionList1.SetAction(this.TransactionDate2, this.InvoiceLoopTransactionDateAction);
			this.TransactionDate2.ImageTransparentColor = System.Drawing.Color.White;
			this.TransactionDate2.Name = "TransactionDate2";
			this.TransactionDate2.Size = new System.Drawing.Size(174, 22);
			this.TransactionDate2.Text = "Transaction Date";
			// 
			// TransactionType2
			// 
			this.ActionList1.SetAction(this.TransactionType2, this.InvoiceLoopTransactionTypeAction);
			this.TransactionType2.ImageTransparentColor = System.Drawing.Color.White;
			this.TransactionType2.Name = "TransactionType2";
			this.TransactionType2.Size = new System.Drawing.Size(174, 22);
			this.TransactionType2.Text = "Transaction Type";
			// 
			// CustomerSupplier2
			// 
			this.ActionList1.SetAction(this.CustomerSupplier2, this.InvoiceLoopPAAction);
			this.CustomerSupplier2.ImageTransparentColor = System.Drawing.Color.White;
			this.CustomerSupplier2.Name = "CustomerSupplier2";
			this.CustomerSupplier2.Size = new System.Drawing.Size(174, 22);
			this.CustomerSupplier2.Text = "Customer/Supplier";
			// 
			// DocumentType2
			// 
			this.ActionList1.SetAction(this.DocumentType2, this.InvoiceLoopDocumentTypeAction);
			this.DocumentType2.ImageTransparentColor = System.Drawing.Color.White;
			this.DocumentType2.Name = "DocumentType2";
			this.DocumentType2.Size = new System.Drawing.Size(174, 22);
			this.DocumentType2.Text = "Document Type";
			// 
			// DocumentDate1
			// 
			this.ActionList1.SetAction(this.DocumentDate1, this.InvoiceLoopDocumentDateAction);
			this.DocumentDate1.ImageTransparentColor = System.Drawing.Color.White;
			this.DocumentDate1.Name = "DocumentDate1";
			this.DocumentDate1.Size = new System.Drawing.Size(174, 22);
			this.DocumentDate1.Text = "Document Date";
			// 
			// ReferenceNumber2
			// 
			this.ActionList1.SetAction(this.ReferenceNumber2, this.InvoiceLoopReferenceNumberAction);
			this.ReferenceNumber2.ImageTransparentColor = System.Drawing.Color.White;
			this.ReferenceNumber2.Name = "ReferenceNumber2";
			this.ReferenceNumber2.Size = new System.Drawing.Size(174, 22);
			this.ReferenceNumber2.Text = "Reference Number";
			// 
			// toolStripSeparator2
			// 
			this.ActionList1.SetAction(this.toolStripSeparator2, null);
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(303, 6);
			// 
			// Archive1
			// 
			this.ActionList1.SetAction(this.Archive1, this.ActionCallArchive);
			this.Archive1.Image = ((System.Drawing.Image) (componentResourceManager1.GetObject("Archive1.Image")));
			this.Archive1.ImageTransparentColor = System.Drawing.Color.White;
			this.Archive1.Name = "Archive1";
			this.Archive1.Size = new System.Drawing.Size(306, 22);
			this.Archive1.Text = "Archivierten Beleg anzeigen";
			this.Archive1.ToolTipText = "Archivierte Belege anzeigen";
			// 
			// ArchiviertenBeleganzeigenStandardarchiv1
			// 
			this.ActionList1.SetAction(this.ArchiviertenBeleganzeigenStandardarchiv1, this.ActionCallNativeArchive);
			this.ArchiviertenBeleganzeigenStandardarchiv1.Image = ((System.Drawing.Image) (componentResourceManager1.GetObject("ArchiviertenBeleganzeigenStandardarchiv1.Image")));
			this.ArchiviertenBeleganzeigenStandardarchiv1.ImageTransparentColor = System.Drawing.Color.White;
			this.ArchiviertenBeleganzeigenStandardarchiv1.Name = "ArchiviertenBeleganzeigenStandardarchiv1";
			this.ArchiviertenBeleganzeigenStandardarchiv1.Size = new System.Drawing.Size(306, 22);
			this.ArchiviertenBeleganzeigenStandardarchiv1.Text = "Archivierten Beleg anzeigen (Standardarchiv";
			this.ArchiviertenBeleganzeigenStandardarchiv1.ToolTipText = "Archivierten Beleg anzeigen (Standardarchiv";
			// 
			// Archive2
			// 
			this.ActionList1.SetAction(this.Archive2, this.ArchiveAction);
			this.Archive2.Image = ((System.Drawing.Image) (componentResourceManager1.GetObject("Archive2.Image")));
			this.Archive2.ImageTransparentColor = System.Drawing.Color.White;
			this.Archive2.Name = "Archive2";
			this.Archive2.Size = new System.Drawing.Size(306, 22);
			this.Archive2.Text = "Archive";
			// 
			// Translator
			// 
			this.Translator.BackgroundImage = ((System.Drawing.Image) (componentResourceManager1.GetObject("Translator.BackgroundImage")));
			this.Translator.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.Translator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Translator.DifferentParent = null;
			this.Translator.Location = new System.Drawing.Point(656, 128);
			this.Translator.MaximumSize = new System.Drawing.Size(26, 26);
			this.Translator.MinimumSize = new System.Drawing.Size(26, 26);
			this.Translator.Module = "InvoiceOrCreditNoteTransaction";
			this.Translator.Name = "Translator";
			this.Translator.ParentControl = this;
			this.Translator.Size = new System.Drawing.Size(26, 26);
			this.Translator.TabIndex = 4;
			this.Translator.OnStartTranslate += new TVStartTranslateEvent(this.Translator_OnStartTranslate);
			// 
			// ToolbarTranslator
			// 
			this.ToolbarTranslator.BackgroundImage = ((System.Drawing.Image) (componentResourceManager1.GetObject("ToolbarTranslator.BackgroundImage")));
			this.ToolbarTranslator.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.ToolbarTranslator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ToolbarTranslator.DifferentParent = "toolbar";
			this.ToolbarTranslator.Location = new System.Drawing.Point(708, 36);
			this.ToolbarTranslator.MaximumSize = new System.Drawing.Size(26, 26);
			this.ToolbarTranslator.MinimumSize = new System.Drawing.Size(26, 26);
			this.ToolbarTranslator.Module = "base";
			this.ToolbarTranslator.Name = "ToolbarTranslator";
			this.ToolbarTranslator.ParentControl = this.ClientToolBar;
			this.ToolbarTranslator.Size = new System.Drawing.Size(26, 26);
			this.ToolbarTranslator.TabIndex = 5;
			// 
			// HelpInfo
			// 
			this.HelpInfo.BackgroundImage = ((System.Drawing.Image) (componentResourceManager1.GetObject("HelpInfo.BackgroundImage")));
			this.HelpInfo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.HelpInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.HelpInfo.HelpFile = "Accounting";
			this.HelpInfo.HelpPage = null;
			this.HelpInfo.Location = new System.Drawing.Point(672, 32);
			this.HelpInfo.MaximumSize = new System.Drawing.Size(26, 26);
			this.HelpInfo.MinimumSize = new System.Drawing.Size(26, 26);
			this.HelpInfo.Name = "HelpInfo";
			this.HelpInfo.Size = new System.Drawing.Size(26, 26);
			this.HelpInfo.TabIndex = 6;
			// 
			// TransactionSearchObjectDetails
			// 
			this.TransactionSearchObjectDetails.BackgroundImage = ((System.Drawing.Image) (componentResourceManager1.GetObject("TransactionSearchObjectDetails.BackgroundImage")));
			this.TransactionSearchObjectDetails.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.TransactionSearchObjectDetails.FormClassName = null;
			this.TransactionSearchObjectDetails.ListStateGridName = null;
			this.TransactionSearchObjectDetails.Location = new System.Drawing.Point(312, 24);
			this.TransactionSearchObjectDetails.MaximumSize = new System.Drawing.Size(24, 24);
			this.TransactionSearchObjectDetails.MinimumSize = new System.Drawing.Size(24, 24);
			this.TransactionSearchObjectDetails.ModuleType = ((VarCom10.EnumModuleType) (2));
			this.TransactionSearchObjectDetails.Name = "TransactionSearchObjectDetails";
			this.TransactionSearchObjectDetails.ObjectID = null;
			this.TransactionSearchObjectDetails.OIDCompany = null;
			this.TransactionSearchObjectDetails.PackageName = null;
			this.TransactionSearchObjectDetails.Parameter = null;
			this.TransactionSearchObjectDetails.Size = new System.Drawing.Size(24, 24);
			this.TransactionSearchObjectDetails.SlaveComponentName = null;
			this.TransactionSearchObjectDetails.SwitchToDetail = false;
			this.TransactionSearchObjectDetails.TabIndex = 8;
			this.TransactionSearchObjectDetails.UseExisting = false;
			// 
			// ExtraMenu
			// 
			toolStripItemArray8 = new System.Windows.Forms.ToolStripItem[1] {this.Extra};
			this.ExtraMenu.Items.AddRange(toolStripItemArray8);
			this.ExtraMenu.Location = new System.Drawing.Point(0, 27);
			this.ExtraMenu.Name = "ExtraMenu";
			this.ExtraMenu.Size = new System.Drawing.Size(885, 24);
			this.ExtraMenu.TabIndex = 9;
			this.ExtraMenu.Visible = false;
			// 
			// TVInvoiceOrCreditNoteTransactionForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(885, 569);
			this.Controls.Add(this.ExtraMenu);
			this.Controls.Add(this.VPageControlWithoutTabs1);
			this.Controls.Add(this.BoStatusBar);
			this.Controls.Add(this.ActionList1);
			this.Controls.Add(this.Translator);
			this.Controls.Add(this.ToolbarTranslator);
			this.Controls.Add(this.HelpInfo);
			this.Controls.Add(this.TransactionSearchObjectDetails);
			this.Controls.Add(this.ClientToolBar);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ID = "VInvoiceOrCreditNoteTransactionForm";
			this.Location = new System.Drawing.Point(225, 256);
			this.MinimumSize = new System.Drawing.Size(800, 600);
			this.Name = "TVInvoiceOrCreditNoteTransactionForm";
			this.ShowInTaskbar = false;
			this.Tag = "1000";
			this.Text = "InvoiceOrCreditNoteTransaction";
			this.Load += new System.EventHandler(this.TVInvoiceOrCreditNoteTransactionForm_Load);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormDestroy);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormCloseQuery);
			this.ClientToolBar.ResumeLayout(false);
			this.ClientToolBar.PerformLayout();
			this.InputLoopPopupMenu.ResumeLayout(false);
			this.PrintPopupMenu.ResumeLayout(false);
			this.VPageControlWithoutTabs1.ResumeLayout(false);
			this.ListTabSheet.ResumeLayout(false);
			this.DetailTabSheet.ResumeLayout(false);
			this.BatchTabSheet.ResumeLayout(false);
			this.SearchListTabSheet.ResumeLayout(false);
			this.SearchDetailTabSheet.ResumeLayout(false);
			this.NLAllocationListTabSheet.ResumeLayout(false);
			this.NLAllocationDetailTabSheet.ResumeLayout(false);
			this.NLAdjustmentDetailTabSheet.ResumeLayout(false);
			this.CreditOpenItemDetailTabSheet.ResumeLayout(false);
			this.DebitOpenItemDetailTabSheet.ResumeLayout(false);
			this.BoStatusBar.ResumeLayout(false);
			this.BoStatusBar.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ActionList1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Translator)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ToolbarTranslator)).EndInit();
			this.ExtraMenu.ResumeLayout(false);
			this.ExtraMenu.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		public VarCom10.TVToolBar ClientToolBar;
		public System.Windows.Forms.ToolStripButton BackToolButton;
		public System.Windows.Forms.ToolStripButton DetailToolButton;
		public System.Windows.Forms.ToolStripSeparator ToolButton1;
		public System.Windows.Forms.ToolStripSplitButton NewButton;
		public System.Windows.Forms.ToolStripButton SaveButton;
		public System.Windows.Forms.ToolStripButton DeleteButton;
		public System.Windows.Forms.ToolStripSeparator ToolButton9;
		public System.Windows.Forms.ToolStripSplitButton PrintButton;
		public System.Windows.Forms.ToolStripSeparator ToolButton10;
		public System.Windows.Forms.ToolStripButton FirstToolButton;
		public System.Windows.Forms.ToolStripButton UpToolButton;
		public System.Windows.Forms.ToolStripButton DownToolButton;
		public System.Windows.Forms.ToolStripButton LastToolButton;
		public System.Windows.Forms.ToolStripSeparator ToolButton3;
		public VarCom10.TVCompanyComboBox FirmaComboBox;
		public System.Windows.Forms.ToolStripSeparator ToolButton4;
		public System.Windows.Forms.ToolStripButton ReloadToolButton;
		public System.Windows.Forms.ToolStripButton ToolButton2;
		public System.Windows.Forms.ToolStripSeparator ToolButton11;
		public System.Windows.Forms.ToolStripButton SaveUnfinishedToolButton;
		public System.Windows.Forms.ToolStripButton ToolButton8;
		public System.Windows.Forms.ToolStripButton SearchTransactionToolButton;
		public System.Windows.Forms.ToolStripButton ToolButton5;
		public System.Windows.Forms.ToolStripSeparator ToolButton6;
		public System.Windows.Forms.ToolStripButton OpenCustomerToolButton;
		public System.Windows.Forms.ToolStripButton ChartOfAccountsToolButton;
		public System.Windows.Forms.ToolStripButton InputESRToolButton;
		public System.Windows.Forms.ToolStripButton InputSwissQRCodeToolButton;
		public System.Windows.Forms.ToolStripButton OpenNLAllocationToolButton;
		public System.Windows.Forms.ToolStripButton LoadOpenItemsToolButton;
		public System.Windows.Forms.ToolStripDropDownButton InputLoopToolButton;
		public System.Windows.Forms.ToolStripSeparator TntToolButton2;
		public System.Windows.Forms.ToolStripButton ToolButtonCallArchive;
		public System.Windows.Forms.ToolStripButton ToolButtonCallNativeArchive;
		public System.Windows.Forms.ToolStripButton TntToolButton1;
		public System.Windows.Forms.ToolStripButton EInvoiceToolButton;
		public VarCom10.TVPageControlWithoutTabs VPageControlWithoutTabs1;
		public System.Windows.Forms.TabPage ListTabSheet;
		public TVInvoiceOrCreditNoteTransactionListFrame VInvoiceOrCreditNoteTransactionListFrame1;
		public System.Windows.Forms.TabPage DetailTabSheet;
		public TVInvoiceOrCreditNoteTransactionDetailPanel InvoiceOrCreditNoteTransactionDetailFrame_0;
		public System.Windows.Forms.TabPage BatchTabSheet;
		public Nomledger.TVBatchListPanel BatchListPanel1;
		public System.Windows.Forms.TabPage SearchListTabSheet;
		public TVTransactionSearchListFrame VTransactionSearchListFrame1;
		public System.Windows.Forms.TabPage SearchDetailTabSheet;
		public TVInvoiceOrCreditNoteTransactionDetailPanel InvoiceOrCreditNoteTransactionDetailFrame_1;
		public System.Windows.Forms.TabPage NLAllocationListTabSheet;
		public VNLAccountOpenItem.TVNLAccountOpenItemAllocationListPanel NLAccountOpenItemAllocationListPanel1;
		public System.Windows.Forms.TabPage NLAllocationDetailTabSheet;
		public VNLAccountOpenItem.TVNLAccountOpenItemAllocationDetailPanel NLAccountOpenItemAllocationDetailPanel1;
		public System.Windows.Forms.TabPage CreditOpenItemDetailTabSheet;
		public VNLAccountOpenItem.TVNLAccountOpenItemDetailPanel CreditNLAccountOpenItemDetailPanel;
		public System.Windows.Forms.TabPage DebitOpenItemDetailTabSheet;
		public VNLAccountOpenItem.TVNLAccountOpenItemDetailPanel DebitNLAccountOpenItemDetailPanel;
		public System.Windows.Forms.StatusStrip BoStatusBar;
		public VarCom10.TTntActionList ActionList1;
		public Burkovsky.Controls.TTntAction StopAction;
		public Burkovsky.Controls.TTntAction SaveUnfinishedAction;
		public Burkovsky.Controls.TTntAction SearchTransactionAction;
		public Burkovsky.Controls.TTntAction CloseWithoutCloseBatch;
		public Burkovsky.Controls.TTntAction ReverseTransactionAction;
		public Burkovsky.Controls.TTntAction OpenCustomerAction;
		public Burkovsky.Controls.TTntAction EInvoiceAction;
		public Burkovsky.Controls.TTntAction ChartOfAccountsAction;
		public Burkovsky.Controls.TTntAction InputESRAction;
		public Burkovsky.Controls.TTntAction InputSwissQRCodeAction;
		public Burkovsky.Controls.TTntAction OpenNLAllocationAction;
		public Burkovsky.Controls.TTntAction LoadOpenItemsAction;
		public Burkovsky.Controls.TTntAction InvoiceLoopPAAction;
		public Burkovsky.Controls.TTntAction InvoiceLoopDocumentTypeAction;
		public Burkovsky.Controls.TTntAction ActionCallArchive;
		public Burkovsky.Controls.TTntAction ActionCallNativeArchive;
		public Burkovsky.Controls.TTntAction PrintPostingDocumentAction;
		public Burkovsky.Controls.TTntAction PrintBatchAction;
		public Burkovsky.Controls.TTntAction PrintInternDocumentAction;
		public Burkovsky.Controls.TTntAction ArchiveAction;
		public Burkovsky.Controls.TTntAction InvoiceLoopTransactionDateAction;
		public Burkovsky.Controls.TTntAction InvoiceLoopDocumentDateAction;
		public Burkovsky.Controls.TTntAction InvoiceLoopReferenceNumberAction;
		public Burkovsky.Controls.TTntAction InvoiceLoopTransactionTypeAction;
		public VarCom10.TVTranslator Translator;
		public VarCom10.TVTranslator ToolbarTranslator;
		public VarCom10.TVHelpInfo HelpInfo;
		public System.Windows.Forms.ContextMenuStrip InputLoopPopupMenu;
		public System.Windows.Forms.ToolStripMenuItem Loop1;
		public System.Windows.Forms.ToolStripMenuItem TransactionDate1;
		public System.Windows.Forms.ToolStripMenuItem TransactionType1;
		public System.Windows.Forms.ToolStripMenuItem CustomerSupplier1;
		public System.Windows.Forms.ToolStripMenuItem DocumentType1;
		public System.Windows.Forms.ToolStripMenuItem ReferenceDate1;
		public System.Windows.Forms.ToolStripMenuItem ReferenceNumber1;
		public System.Windows.Forms.ContextMenuStrip PrintPopupMenu;
		public System.Windows.Forms.ToolStripMenuItem PrintTransactionAction1;
		public System.Windows.Forms.ToolStripMenuItem PrintInternDocument1;
		public System.Windows.Forms.ToolStripMenuItem PrintBatchAction1;
		public VarCom10.TVObjectDetails TransactionSearchObjectDetails;
		public System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
		public System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
		public System.Windows.Forms.MenuStrip ExtraMenu;
		public System.Windows.Forms.ToolStripMenuItem Extra;
		public System.Windows.Forms.ToolStripMenuItem SaveUnfinishedMenuItem;
		public System.Windows.Forms.ToolStripMenuItem Cancel;
		public System.Windows.Forms.ToolStripMenuItem SearchTransactionMenuItem;
		public System.Windows.Forms.ToolStripMenuItem CloseWithoutClosingBatchMenuItem;
		public System.Windows.Forms.ToolStripMenuItem OpenCustomer1;
		public System.Windows.Forms.ToolStripMenuItem EInvoice1;
		public System.Windows.Forms.ToolStripMenuItem ChartOfAccountsAction1;
		public System.Windows.Forms.ToolStripMenuItem InputESR1;
		public System.Windows.Forms.ToolStripMenuItem InputSwissQRCode1;
		public System.Windows.Forms.ToolStripMenuItem OpenNLAllocation1;
		public System.Windows.Forms.ToolStripMenuItem LoadOpenItems1;
		public System.Windows.Forms.ToolStripMenuItem CursorFocus1;
		public System.Windows.Forms.ToolStripMenuItem TransactionDate2;
		public System.Windows.Forms.ToolStripMenuItem TransactionType2;
		public System.Windows.Forms.ToolStripMenuItem CustomerSupplier2;
		public System.Windows.Forms.ToolStripMenuItem DocumentType2;
		public System.Windows.Forms.ToolStripMenuItem DocumentDate1;
		public System.Windows.Forms.ToolStripMenuItem ReferenceNumber2;
		public System.Windows.Forms.ToolStripMenuItem Archive1;
		public System.Windows.Forms.ToolStripMenuItem ArchiviertenBeleganzeigenStandardarchiv1;
		public System.Windows.Forms.ToolStripMenuItem Archive2;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.TabPage NLAdjustmentDetailTabSheet;
		private VNLAccountOpenItem.TVNLAccountAllocationAdjustmentDetailPanel AllocationAdjustmentDetailPanel1;
		public System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
		private VarCom10.SharedImageList1 sharedImageList11;
		protected internal System.Windows.Forms.ImageList BaseImageListSmall;
		private System.ComponentModel.IContainer components;
	}
}
