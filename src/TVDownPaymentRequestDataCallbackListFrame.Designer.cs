using System;
using System.Drawing;
using System.Windows.Forms;
using VarCom10;
using PersonalAccWrapper;
using Burkovsky.Controls;
namespace VInvoiceOrCreditNoteTransaction
{
  public class TVDownPaymentRequestDataCallbackListFrame : ImageListUserControl
	{
		#region ActionList
		public TVDownPaymentRequestDataCallbackListFrame()
		{
			bool initialized=false;
			//
			// Required for Windows Forms Designer support
			//
			try 
			{
				InitializeComponent();
				initialized = true;
			} 
			finally 
			{
				if(!initialized) base.Dispose(true);
			}
		}
		public void SetState(DownPaymentRequestDataCallbackListState state)
		{
			mState = state;
		}
		/// <remarks>
		/// Required by the Windows Form Designer
		/// </remarks>
		private System.ComponentModel.IContainer components;
		
		private void  InitializeComponent()
		{
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TVDownPaymentRequestDataCallbackListFrame));
			this.Panel_Aligner = new VarCom10.TVPanel();
			this.Grid = new VarCom10.VStateGrid();
			this.Grid_column_0 = new VarCom10.VDataGridEditColumn();
			this.Grid_column_1 = new VarCom10.VDataGridEditColumn();
			this.Grid_column_2 = new VarCom10.VDataGridEditColumn();
			this.Grid_column_3 = new VarCom10.VDataGridEditColumn();
			this.Grid_column_9 = new VarCom10.VDataGridEditColumn();
			this.Grid_column_4 = new VarCom10.VDataGridEditColumn();
			this.Grid_column_5 = new VarCom10.VDataGridEditColumn();
			this.Grid_column_6 = new VarCom10.VDataGridEditColumn();
			this.Grid_column_7 = new VarCom10.VDataGridEditColumn();
			this.Grid_colNetAmount = new VarCom10.VDataGridEditColumn();
			this.Grid_colTaxAmount = new VarCom10.VDataGridEditColumn();
			this.Grid_colTaxCode = new VarCom10.VDataGridEditColumn();
			this.Grid_column_8 = new VarCom10.VDataGridEditColumn();
			this.VPanel1 = new VarCom10.TVPanel();
			this.OrderNumberLabel = new VarCom10.TVLabel();
			this.OrderNumberEdit = new VarCom10.TVEdit();
			this.ReloadBitBtn = new System.Windows.Forms.Button();
			this.StopBitBtn = new System.Windows.Forms.Button();
			this.ActionList1 = new VarCom10.TTntActionList(this.components);
			this.ReloadAction = new Burkovsky.Controls.TTntAction();
			this.StopAction = new Burkovsky.Controls.TTntAction();
			this.NewAction = new Burkovsky.Controls.TTntAction();
			this.DeleteAction = new Burkovsky.Controls.TTntAction();
			this.DetailAction = new Burkovsky.Controls.TTntAction();
			this.AcceptAction = new Burkovsky.Controls.TTntAction();
			this.ListTranslator = new VarCom10.TVTranslator();
			this.Panel_Aligner.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
			this.VPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ActionList1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ListTranslator)).BeginInit();
			this.SuspendLayout();
			// 
			// sharedImageList11
			// 
			this.sharedImageList11 = new VarCom10.SharedImageList1(this.components);
			this.BaseImageListSmall = this.sharedImageList11.NewImageList(this.components, this.sharedImageList11.GetSharedImageLists().BaseImageListSmall);
			// 
			// Panel_Aligner
			// 
			this.ActionList1.SetAction(this.Panel_Aligner, null);
			this.Panel_Aligner.Controls.Add(this.Grid);
			this.Panel_Aligner.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Panel_Aligner.Location = new System.Drawing.Point(0, 41);
			this.Panel_Aligner.Name = "Panel_Aligner";
			this.Panel_Aligner.ShouldTranslate = true;
			this.Panel_Aligner.Size = new System.Drawing.Size(758, 495);
			this.Panel_Aligner.TabIndex = 1;
			// 
			// Grid
			// 
			this.Grid.AdditionalExcelInfo = null;
			this.Grid.AdvanceOnEnter = true;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Info;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Grid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
			this.Grid.BackgroundColor = System.Drawing.SystemColors.Control;
			this.Grid.ColumnHidden = ((System.Collections.Specialized.StringCollection)(resources.GetObject("Grid.ColumnHidden")));
			this.Grid.ColumnHide = ((System.Collections.Specialized.StringCollection)(resources.GetObject("Grid.ColumnHide")));
			this.Grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Grid_column_0,
            this.Grid_column_1,
            this.Grid_column_2,
            this.Grid_column_3,
            this.Grid_column_9,
            this.Grid_column_4,
            this.Grid_column_5,
            this.Grid_column_6,
            this.Grid_column_7,
            this.Grid_colNetAmount,
            this.Grid_colTaxAmount,
            this.Grid_colTaxCode,
            this.Grid_column_8});
			this.Grid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Grid.EditMode = DataGridViewEditMode.EditOnEnter;
			this.Grid.EditorMode = false;
			this.Grid.FixedCols = 0;
			this.Grid.GridImages = null;
			this.Grid.Location = new System.Drawing.Point(0, 0);
			this.Grid.Name = "Grid";
			this.Grid.RowsCount = 1;
			this.Grid.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Grid.RowTemplate.Height = 21;
			this.Grid.SelectionMode = DataGridViewSelectionMode.CellSelect;
			this.Grid.ShowMaxMinDate = false;
			this.Grid.ShowZero = false;
			this.Grid.Size = new System.Drawing.Size(758, 495);
			this.Grid.Sortable = false;
			this.Grid.TabIndex = 0;
			this.Grid.VFixedColumns = 0;
			this.Grid.VRowSelection = false;
			// 
			// Grid_column_0
			// 
			this.Grid_column_0.HeaderText = "Order Number";
			this.Grid_column_0.Name = "Grid_column_0";
			this.Grid_column_0.Width = 64;
			// 
			// Grid_column_1
			// 
			this.Grid_column_1.HeaderText = "Reference Number";
			this.Grid_column_1.Name = "Grid_column_1";
			this.Grid_column_1.Width = 64;
			// 
			// Grid_column_2
			// 
			this.Grid_column_2.HeaderText = "Document Date";
			this.Grid_column_2.Name = "Grid_column_2";
			this.Grid_column_2.Width = 64;
			// 
			// Grid_column_3
			// 
			this.Grid_column_3.HeaderText = "Due Date";
			this.Grid_column_3.Name = "Grid_column_3";
			this.Grid_column_3.Width = 64;
			// 
			// Grid_column_9
			// 
			this.Grid_column_9.HeaderText = "";
			this.Grid_column_9.MinimumWidth = 40;
			this.Grid_column_9.Name = "Grid_column_9";
			this.Grid_column_9.Width = 40;
			// 
			// Grid_column_4
			// 
			this.Grid_column_4.HeaderText = "Original Amount";
			this.Grid_column_4.Name = "Grid_column_4";
			this.Grid_column_4.Width = 64;
			// 
			// Grid_column_5
			// 
			this.Grid_column_5.HeaderText = "Open Amount";
			this.Grid_column_5.Name = "Grid_column_5";
			this.Grid_column_5.Width = 64;
			// 
			// Grid_column_6
			// 
			this.Grid_column_6.HeaderText = "Settlement Amount";
			this.Grid_column_6.Name = "Grid_column_6";
			this.Grid_column_6.Width = 64;
			// 
			// Grid_column_7
			// 
			this.Grid_column_7.HeaderText = "Net Amount";
			this.Grid_column_7.Name = "Grid_column_7";
			this.Grid_column_7.Width = 64;
			// 
			// Grid_colNetAmount
			// 
			this.Grid_colNetAmount.HeaderText = "Tax Amount";
			this.Grid_colNetAmount.Name = "Grid_colNetAmount";
			this.Grid_colNetAmount.Width = 64;
			// 
			// Grid_colTaxAmount
			// 
			this.Grid_colTaxAmount.HeaderText = "Taxcode";
			this.Grid_colTaxAmount.Name = "Grid_colTaxAmount";
			this.Grid_colTaxAmount.Width = 64;
			// 
			// Grid_colTaxCode
			// 
			this.Grid_colTaxCode.HeaderText = "Note";
			this.Grid_colTaxCode.Name = "Grid_colTaxCode";
			this.Grid_colTaxCode.Width = 64;
			// 
			// Grid_column_8
			// 
			this.Grid_column_8.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.Grid_column_8.HeaderText = "Select";
			this.Grid_column_8.MinimumWidth = 50;
			this.Grid_column_8.Name = "Grid_column_8";
			// 
			// VPanel1
			// 
			this.ActionList1.SetAction(this.VPanel1, null);
			this.VPanel1.Controls.Add(this.OrderNumberLabel);
			this.VPanel1.Controls.Add(this.OrderNumberEdit);
			this.VPanel1.Controls.Add(this.ReloadBitBtn);
			this.VPanel1.Controls.Add(this.StopBitBtn);
			this.VPanel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.VPanel1.Location = new System.Drawing.Point(0, 0);
			this.VPanel1.Name = "VPanel1";
			this.VPanel1.ShouldTranslate = true;
			this.VPanel1.Size = new System.Drawing.Size(758, 41);
			this.VPanel1.TabIndex = 0;
			// 
			// OrderNumberLabel
			// 
			this.OrderNumberLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.OrderNumberLabel.AutoTruncate = true;
			this.OrderNumberLabel.CheckBox = null;
			this.OrderNumberLabel.FocusControl = null;
			this.OrderNumberLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.OrderNumberLabel.Location = new System.Drawing.Point(84, 14);
			this.OrderNumberLabel.Margin = new System.Windows.Forms.Padding(0);
			this.OrderNumberLabel.Name = "OrderNumberLabel";
			this.OrderNumberLabel.Size = new System.Drawing.Size(78, 13);
			this.OrderNumberLabel.TabIndex = 1;
			this.OrderNumberLabel.Text = "Order Number";
			this.OrderNumberLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// OrderNumberEdit
			// 
			this.OrderNumberEdit.Location = new System.Drawing.Point(164, 10);
			this.OrderNumberEdit.Name = "OrderNumberEdit";
			this.OrderNumberEdit.Required = false;
			this.OrderNumberEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.OrderNumberEdit.Size = new System.Drawing.Size(97, 21);
			this.OrderNumberEdit.TabIndex = 0;
			// 
			// ReloadBitBtn
			// 
			this.ActionList1.SetAction(this.ReloadBitBtn, this.ReloadAction);
			this.ReloadBitBtn.Image = ((System.Drawing.Image)(resources.GetObject("ReloadBitBtn.Image")));
			this.ReloadBitBtn.Location = new System.Drawing.Point(400, 8);
			this.ReloadBitBtn.Name = "ReloadBitBtn";
			this.ReloadBitBtn.Size = new System.Drawing.Size(24, 25);
			this.ReloadBitBtn.TabIndex = 1;
			// 
			// StopBitBtn
			// 
			this.ActionList1.SetAction(this.StopBitBtn, this.StopAction);
			this.StopBitBtn.Image = ((System.Drawing.Image)(resources.GetObject("StopBitBtn.Image")));
			this.StopBitBtn.Location = new System.Drawing.Point(432, 8);
			this.StopBitBtn.Name = "StopBitBtn";
			this.StopBitBtn.Size = new System.Drawing.Size(24, 25);
			this.StopBitBtn.TabIndex = 2;
			// 
			// ActionList1
			// 
			this.ActionList1.ActionImages = this.BaseImageListSmall;
			this.ActionList1.Actions.Add(this.ReloadAction);
			this.ActionList1.Actions.Add(this.StopAction);
			this.ActionList1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ActionList1.BackgroundImage")));
			this.ActionList1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.ActionList1.Location = new System.Drawing.Point(256, 80);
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
			this.ReloadAction.ID = "ReloadAction";
			this.ReloadAction.ImageIndex = 45;
			this.ReloadAction.ShortcutKeys = System.Windows.Forms.Keys.None;
			this.ReloadAction.Text = "";
			this.ReloadAction.ToolTipText = "Reload";
			this.ReloadAction.Execute += new System.EventHandler(this.ReloadActionExecute);
			// 
			// StopAction
			// 
			this.StopAction.Category = "";
			this.StopAction.Checked = false;
			this.StopAction.ID = "StopAction";
			this.StopAction.ImageIndex = 42;
			this.StopAction.ShortcutKeys = System.Windows.Forms.Keys.None;
			this.StopAction.Text = "";
			this.StopAction.ToolTipText = "Stop Loading";
			this.StopAction.Execute += new System.EventHandler(this.StopActionExecute);
			// 
			// NewAction
			// 
			this.NewAction.Category = "";
			this.NewAction.Checked = false;
			this.NewAction.ID = "";
			this.NewAction.ShortcutKeys = System.Windows.Forms.Keys.None;
			this.NewAction.Text = "New";
			this.NewAction.ToolTipText = "";
			this.NewAction.Execute += new System.EventHandler(this.NewActionExecute);
			// 
			// DeleteAction
			// 
			this.DeleteAction.Category = "";
			this.DeleteAction.Checked = false;
			this.DeleteAction.ID = "";
			this.DeleteAction.ShortcutKeys = System.Windows.Forms.Keys.None;
			this.DeleteAction.Text = "Delete";
			this.DeleteAction.ToolTipText = "";
			this.DeleteAction.Execute += new System.EventHandler(this.DeleteActionExecute);
			// 
			// DetailAction
			// 
			this.DetailAction.Category = "";
			this.DetailAction.Checked = false;
			this.DetailAction.ID = "";
			this.DetailAction.ShortcutKeys = System.Windows.Forms.Keys.None;
			this.DetailAction.Text = "Detail";
			this.DetailAction.ToolTipText = "";
			this.DetailAction.Execute += new System.EventHandler(this.DetailActionExecute);
			// 
			// AcceptAction
			// 
			this.AcceptAction.Category = "";
			this.AcceptAction.Checked = false;
			this.AcceptAction.ID = "";
			this.AcceptAction.ShortcutKeys = System.Windows.Forms.Keys.None;
			this.AcceptAction.Text = "Accept";
			this.AcceptAction.ToolTipText = "Accept Selection";
			// 
			// ListTranslator
			// 
			this.ListTranslator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ListTranslator.BackgroundImage")));
			this.ListTranslator.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.ListTranslator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ListTranslator.DifferentParent = null;
			this.ListTranslator.Location = new System.Drawing.Point(144, 88);
			this.ListTranslator.MaximumSize = new System.Drawing.Size(26, 26);
			this.ListTranslator.MinimumSize = new System.Drawing.Size(26, 26);
			this.ListTranslator.Module = "DownPaymentRequestDataCallback";
			this.ListTranslator.Name = "ListTranslator";
			this.ListTranslator.ParentControl = this;
			this.ListTranslator.Size = new System.Drawing.Size(26, 26);
			this.ListTranslator.TabIndex = 3;
			// 
			// TVDownPaymentRequestDataCallbackListFrame
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.Panel_Aligner);
			this.Controls.Add(this.VPanel1);
			this.Controls.Add(this.ActionList1);
			this.Controls.Add(this.ListTranslator);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "TVDownPaymentRequestDataCallbackListFrame";
			this.Size = new System.Drawing.Size(758, 536);
			this.Panel_Aligner.ResumeLayout(false);
			this.Panel_Aligner.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
			this.VPanel1.ResumeLayout(false);
			this.VPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ActionList1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ListTranslator)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
		public TVPanel Panel_Aligner;
		public VStateGrid Grid;
		private VarCom10.VDataGridEditColumn Grid_column_0;
		private VarCom10.VDataGridEditColumn Grid_column_1;
		private VarCom10.VDataGridEditColumn Grid_column_2;
		private VarCom10.VDataGridEditColumn Grid_column_3;
		private VarCom10.VDataGridEditColumn Grid_column_9;
		private VarCom10.VDataGridEditColumn Grid_column_4;
		private VarCom10.VDataGridEditColumn Grid_column_5;
		private VarCom10.VDataGridEditColumn Grid_column_6;
		private VarCom10.VDataGridEditColumn Grid_column_7;
		private VarCom10.VDataGridEditColumn Grid_colNetAmount;
		private VarCom10.VDataGridEditColumn Grid_colTaxAmount;
		private VarCom10.VDataGridEditColumn Grid_colTaxCode;
		private VarCom10.VDataGridEditColumn Grid_column_8;
		public TVPanel VPanel1;
		public TVLabel OrderNumberLabel;
		public TVEdit OrderNumberEdit;
		public System.Windows.Forms.Button ReloadBitBtn;
		public System.Windows.Forms.Button StopBitBtn;
		public TTntActionList ActionList1;
		public TTntAction NewAction;
		public TTntAction DeleteAction;
		public TTntAction DetailAction;
		public TTntAction ReloadAction;
		public TTntAction StopAction;
		public TTntAction AcceptAction;
		public TVTranslator ListTranslator;
		protected DownPaymentRequestDataCallbackListState mState;
		private SharedImageList1 sharedImageList11;
		protected internal System.Windows.Forms.ImageList BaseImageListSmall;
		private void StopActionExecute(object Sender, System.EventArgs e)
		{
			if(mState != null)
				mState.StopCallback();
		}
		
    private void ReloadActionExecute(object Sender, System.EventArgs e)
    {
      if (mState != null)
        mState.Reload();
    }
    
    private void DetailActionExecute(object Sender, System.EventArgs e)
    {
      if (mState != null)
          mState.GetController().NextPage();
    }
    
    private void DeleteActionExecute(object Sender, System.EventArgs e)
    {
      if (mState != null)
          mState.GetController().Delete();
    }
    
    private void NewActionExecute(object Sender, System.EventArgs e)
    {
      if (mState != null)
          mState.GetController().Create();
    }

    private void DisposeComponents()
    {
      if (components != null)
        components.Dispose();
    }
	
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool  disposing)
		{
			if (disposing)
            {
                try
                {
                    DisposeComponents();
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
