using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.ExceptionServices;
using System.Security;
using VarCom10;

namespace VInvoiceOrCreditNoteTransaction
{
	public partial class TVSearchTransactionDialog : VarCom10.TVForm
	{
		public VarCom10.TVPanel Panel1;
		
		public TVTransactionSearchListFrame VTransactionSearchListFrame1;
		public VarCom10.TVPanel Panel2;

		public System.Windows.Forms.Button CancelButton;

		public System.Windows.Forms.Button OkButton;
		public VarCom10.TTntActionList ActionList1;
		public Burkovsky.Controls.TTntAction ReloadAction;
		public VarCom10.TVTranslator Translator;
		public VarCom10.TVTranslator OKCancelTranslator;
		private VarCom10.SharedImageList1 sharedImageList11;
		protected internal System.Windows.Forms.ImageList BaseImageListSmall;
		private System.ComponentModel.IContainer components;
		private VarCom10.VDocumentController mDocumentController;

		public TVSearchTransactionDialog(VarCom10.VDocumentController documentController)
		{
		    this.mDocumentController = documentController;
		    this.mTransactionSearchListState = null;
		    InitializeComponent();
		    // The state exists before the first ShowDialog, so what the caller sets (PuraIva, ledger,
		    // reference number, account) reaches it.
		    FormCreate(this, EventArgs.Empty);
		}

		public TVSearchTransactionDialog()
		{
		    InitializeComponent();
		}

		//Form overrides dispose to clean up the component list
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose( bool disposing )
		{
			if (disposing) {
				try {
					DisposeStateAndComponents();
				}
				finally {
					base.Dispose( true );
				}
			}
			else {
				base.Dispose( false );
			}
		}
		
		private void DisposeStateAndComponents()
		{
			if (this.mTransactionSearchListState != null) { 
				this.mTransactionSearchListState.Dispose();
			} 
			if (components != null ) { 
				components.Dispose();
			} 
		}
		
		public PersonalAccWrapper.InvoiceOrCreditNoteTransaction GetSelected()
		{
			PersonalAccWrapper.InvoiceOrCreditNoteTransaction retValue = default(PersonalAccWrapper.InvoiceOrCreditNoteTransaction);
			try {
		        retValue = this.mTransactionSearchListState.GetSelected();
			}
			catch (BaseWrapper.InternalException) {
				retValue = null;
			}
		    return retValue;
		}
		
		public void SetSearchPuraIva(bool b)
		{
			if ((this.mTransactionSearchListState != null)) { 
				this.mTransactionSearchListState.SetSearchPuraIva(b);
			}
		}
		public void SetInvoiceReceivable(bool b)
		{
			if ((this.mTransactionSearchListState != null)) { 
				this.mTransactionSearchListState.SetInvoiceReceivable(b);
			}
		}
		
		public void SetPersonalAccount(PersonalAccWrapper.PersonalAccountShort account)
		{
			if ((this.mTransactionSearchListState != null)) { 
				this.mTransactionSearchListState.SetPersonalAccount(account);
			}
		}
		
		public void SetReferenceNumber(BaseWrapper.VString referenceNumber)
		{
		    if ((this.mTransactionSearchListState != null)) { 
				mTransactionSearchListState.SetReferenceNumber(referenceNumber);
			}
		}

		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		private void InitializeComponent()
		{
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(TVSearchTransactionDialog));
			components = new System.ComponentModel.Container();
			this.Panel1 = new VarCom10.TVPanel();
			this.VTransactionSearchListFrame1 = new VInvoiceOrCreditNoteTransaction.TVTransactionSearchListFrame();
			this.Panel2 = new VarCom10.TVPanel();
			this.OKCancelTranslator = new VarCom10.TVTranslator();
			this.CancelButton = new System.Windows.Forms.Button();
			this.OkButton = new System.Windows.Forms.Button();
			this.ActionList1 = new VarCom10.TTntActionList(this.components);
			this.ReloadAction = new Burkovsky.Controls.TTntAction();
			this.Translator = new VarCom10.TVTranslator();
			this.sharedImageList11 = new VarCom10.SharedImageList1(this.components);
			this.BaseImageListSmall = this.sharedImageList11.NewImageList(this.components, this.sharedImageList11.GetSharedImageLists().BaseImageListSmall);
			this.Panel1.SuspendLayout();
			this.Panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.OKCancelTranslator)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ActionList1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Translator)).BeginInit();
			this.SuspendLayout();
			// 
			// Panel1
			// 
			this.ActionList1.SetAction(this.Panel1, null);
			this.Panel1.Controls.Add(this.VTransactionSearchListFrame1);
			this.Panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Panel1.Location = new System.Drawing.Point(0, 0);
			this.Panel1.Name = "Panel1";
			this.Panel1.ShouldTranslate = true;
			this.Panel1.Size = new System.Drawing.Size(859, 461);
			this.Panel1.TabIndex = 0;
			this.Panel1.Text = null;
			// 
			// VTransactionSearchListFrame1
			// 
			this.VTransactionSearchListFrame1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.VTransactionSearchListFrame1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.VTransactionSearchListFrame1.Location = new System.Drawing.Point(0, 0);
			this.VTransactionSearchListFrame1.Name = "VTransactionSearchListFrame1";
			this.VTransactionSearchListFrame1.Size = new System.Drawing.Size(859, 461);
			this.VTransactionSearchListFrame1.TabIndex = 1;
			// 
			// Panel2
			// 
			this.ActionList1.SetAction(this.Panel2, null);
			this.Panel2.Controls.Add(this.OKCancelTranslator);
			this.Panel2.Controls.Add(this.CancelButton);
			this.Panel2.Controls.Add(this.OkButton);
			this.Panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.Panel2.Location = new System.Drawing.Point(0, 461);
			this.Panel2.Name = "Panel2";
			this.Panel2.ShouldTranslate = true;
			this.Panel2.Size = new System.Drawing.Size(859, 41);
			this.Panel2.TabIndex = 1;
			this.Panel2.Text = null;
			// 
			// OKCancelTranslator
			// 
			this.OKCancelTranslator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("OKCancelTranslator.BackgroundImage")));
			this.OKCancelTranslator.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.OKCancelTranslator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.OKCancelTranslator.DifferentParent = "button";
			this.OKCancelTranslator.Location = new System.Drawing.Point(0, 0);
			this.OKCancelTranslator.MaximumSize = new System.Drawing.Size(26, 26);
			this.OKCancelTranslator.MinimumSize = new System.Drawing.Size(26, 26);
			this.OKCancelTranslator.Module = "base";
			this.OKCancelTranslator.Name = "OKCancelTranslator";
			this.OKCancelTranslator.ParentControl = this.Panel2;
			this.OKCancelTranslator.Size = new System.Drawing.Size(26, 26);
			this.OKCancelTranslator.TabIndex = 4;
			// 
			// CancelButton
			// 
			this.ActionList1.SetAction(this.CancelButton, null);
			this.CancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelButton.Location = new System.Drawing.Point(763, 10);
			this.CancelButton.Name = "CancelButton";
			this.CancelButton.Size = new System.Drawing.Size(75, 25);
			this.CancelButton.TabIndex = 1;
			this.CancelButton.Text = "Cancel";
			// 
			// OkButton
			// 
			this.ActionList1.SetAction(this.OkButton, null);
			this.OkButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.OkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OkButton.Location = new System.Drawing.Point(678, 10);
			this.OkButton.Name = "OkButton";
			this.OkButton.Size = new System.Drawing.Size(75, 25);
			this.OkButton.TabIndex = 0;
			this.OkButton.Text = "OK";
			// 
			// ActionList1
			// 
			this.ActionList1.ActionImages = null;
			this.ActionList1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ActionList1.BackgroundImage")));
			this.ActionList1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.ActionList1.Location = new System.Drawing.Point(280, 384);
			this.ActionList1.MaximumSize = new System.Drawing.Size(26, 26);
			this.ActionList1.MinimumSize = new System.Drawing.Size(26, 26);
			this.ActionList1.Name = "ActionList1";
			this.ActionList1.Size = new System.Drawing.Size(26, 26);
			this.ActionList1.TabIndex = 2;
			this.ActionList1.Visible = false;
			// 
			// ReloadAction
			// 
			this.ReloadAction.Category = "";
			this.ReloadAction.Checked = false;
			this.ReloadAction.ID = "";
			this.ReloadAction.ShortcutKeys = Keys.None;
			this.ReloadAction.Text = "Reload";
			this.ReloadAction.ToolTipText = "";
			// 
			// Translator
			// 
			this.Translator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Translator.BackgroundImage")));
			this.Translator.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.Translator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Translator.DifferentParent = null;
			this.Translator.Location = new System.Drawing.Point(80, 281);
			this.Translator.MaximumSize = new System.Drawing.Size(26, 26);
			this.Translator.MinimumSize = new System.Drawing.Size(26, 26);
			this.Translator.Module = "InvoiceOrCreditNoteTransaction";
			this.Translator.Name = "Translator";
			this.Translator.ParentControl = this;
			this.Translator.Size = new System.Drawing.Size(26, 26);
			this.Translator.TabIndex = 3;
			// 
			// TVSearchTransactionDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 13.0F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(859, 502);
			this.Controls.Add(this.Panel1);
			this.Controls.Add(this.Panel2);
			this.Controls.Add(this.ActionList1);
			this.Controls.Add(this.Translator);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ID = "VSearchTransactionDialog";
			this.Location = new System.Drawing.Point(285, 301);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TVSearchTransactionDialog";
			this.ShowInTaskbar = false;
			this.Text = "Search Sales/Purchase Invoice";
			this.Shown += FormShow;
			this.FormClosed += new FormClosedEventHandler(FormDestroy);
			this.Load += new EventHandler(TVSearchTransactionDialog_Load);
			this.Panel1.ResumeLayout(false);
			this.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.OKCancelTranslator)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ActionList1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Translator)).EndInit();
			this.ResumeLayout(false);
		}

		private void FormShow(System.Object Sender, System.EventArgs e)
		{
			if (this.mTransactionSearchListState == null)
				FormCreate(Sender, e);
			
			if(this.mTransactionSearchListState != null)
				this.mTransactionSearchListState.Initialize(); 
		}
		private void FormDestroy(System.Object Sender, System.Windows.Forms.FormClosedEventArgs e)
		{
		}

        private void FormCreate(System.Object Sender, System.EventArgs e)
{
			this.mTransactionSearchListState = new InvoiceOrCreditNoteTransactionSearchListState(VTransactionSearchListFrame1, this.mDocumentController);
			this.VTransactionSearchListFrame1.SetState(this.mTransactionSearchListState);
			this.mDocumentController.AddState(this.mTransactionSearchListState);
			GuiHelper.TranslateComponent(this);
		} 

		private void TVSearchTransactionDialog_Load(object sender, EventArgs e)
		{
			this.Icon = System.Windows.Forms.Application.OpenForms[0].Icon;
		}
	}
}
