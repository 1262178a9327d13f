using System;
using System.ComponentModel;
using System.Drawing;
using System.Collections.Specialized;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Resources;

namespace VInvoiceOrCreditNoteTransaction
{
	public class TVOpenItemCallbackListFrame: VarCom10.ImageListUserControl
	{
		public TVOpenItemCallbackListFrame()
		{
			bool initialized = false;
			try
			{
				InitializeComponent();
				initialized = true;
			}
			finally
			{
				if (!initialized)
					base.Dispose(true);
			}
		}

		public void SetState(OpenItemCallbackListState state)
		{
			this.mState = state;
		}

		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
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

		private void InitializeComponent()
		{
			System.Windows.Forms.DataGridViewCellStyle alternatingCellStyle = null;

			System.ComponentModel.ComponentResourceManager resources = null;

			this.components = new System.ComponentModel.Container();

			alternatingCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
			resources = new System.ComponentModel.ComponentResourceManager(typeof(TVOpenItemCallbackListFrame));
			this.Panel_Aligner = new VarCom10.TVPanel();
			this.Grid = new VarCom10.VStateGrid();
			this.Grid_column_0 = new VarCom10.VDataGridEditColumn();
			this.Grid_column_1 = new VarCom10.VDataGridEditColumn();
			this.Grid_column_2 = new VarCom10.VDataGridEditColumn();
			this.Grid_column_3 = new VarCom10.VDataGridEditColumn();
			this.Grid_column_11 = new VarCom10.VDataGridEditColumn();
			this.Grid_column_4 = new VarCom10.VDataGridEditColumn();
			this.Grid_column_5 = new VarCom10.VDataGridEditColumn();
			this.Grid_column_openAmount = new VarCom10.VDataGridEditColumn();
			this.Grid_column_7 = new VarCom10.VDataGridEditColumn();
			this.Grid_column_8 = new VarCom10.VDataGridEditColumn();
			this.Grid_column_9 = new VarCom10.VDataGridEditColumn();
			this.Grid_col_CostUnitCode = new VarCom10.VDataGridEditColumn();
			this.Grid_column_10 = new VarCom10.VDataGridEditColumn();
			this.Grid_colDescription = new VarCom10.VDataGridEditColumn();
			this.VPanel1 = new VarCom10.TVPanel();
			this.OrderNumberLabel = new VarCom10.TVLabel();
			this.OrderNumberEdit = new VarCom10.TVEdit();
			this.ReloadBitBtn = new System.Windows.Forms.Button();
			this.StopBitBtn = new System.Windows.Forms.Button();
			this.AcceptButton = new System.Windows.Forms.Button();
			this.ActionList1 = new VarCom10.TTntActionList(this.components);
			this.ReloadAction = new Burkovsky.Controls.TTntAction();
			this.StopAction = new Burkovsky.Controls.TTntAction();
			this.AcceptAction = new Burkovsky.Controls.TTntAction();
			this.sharedImageList11 = new VarCom10.SharedImageList1(this.components);
			this.BaseImageListSmall = this.sharedImageList11.NewImageList(this.components, this.sharedImageList11.GetSharedImageLists().BaseImageListSmall);
			this.NewAction = new Burkovsky.Controls.TTntAction();
			this.DeleteAction = new Burkovsky.Controls.TTntAction();
			this.DetailAction = new Burkovsky.Controls.TTntAction();
			this.ListTranslator = new VarCom10.TVTranslator();
			this.Panel_Aligner.SuspendLayout();

			((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
			this.VPanel1.SuspendLayout();

			((System.ComponentModel.ISupportInitialize)(this.ActionList1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ListTranslator)).BeginInit();
			this.SuspendLayout();
			this.ActionList1.SetAction(this.Panel_Aligner, null);

			this.Panel_Aligner.Caption = null;
			this.Panel_Aligner.Controls.Add(this.Grid);

			this.Panel_Aligner.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Panel_Aligner.Location = new System.Drawing.Point(0, 41);

			this.Panel_Aligner.Name = "Panel_Aligner";
			this.Panel_Aligner.ShouldTranslate = true;
			this.Panel_Aligner.Size = new System.Drawing.Size(758, 495);
			this.Panel_Aligner.TabIndex = 1;
			this.Panel_Aligner.Text = null;
			this.Grid.AdditionalExcelInfo = null;

			this.Grid.AdvanceOnEnter = true;
			alternatingCellStyle.BackColor = System.Drawing.SystemColors.Info;

			alternatingCellStyle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Grid.AlternatingRowsDefaultCellStyle = alternatingCellStyle;

			this.Grid.BackgroundColor = System.Drawing.SystemColors.Control;

			this.Grid.ColumnHeadersHeight = 35;
			this.Grid.ColumnHidden = ((System.Collections.Specialized.StringCollection)(resources.GetObject("Grid.ColumnHidden")));
			this.Grid.ColumnHide = ((System.Collections.Specialized.StringCollection)(resources.GetObject("Grid.ColumnHide")));

			this.Grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {this.Grid_column_0, this.Grid_column_1, this.Grid_column_2, this.Grid_column_3, this.Grid_column_11, this.Grid_column_4, this.Grid_column_5, this.Grid_column_openAmount, this.Grid_column_7, this.Grid_column_8, this.Grid_column_9, this.Grid_col_CostUnitCode, this.Grid_column_10, this.Grid_colDescription});

			this.Grid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Grid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;

			this.Grid.EditorMode = false;
			this.Grid.FixedCols = 0;
			this.Grid.GridImages = null;

			this.Grid.Location = new System.Drawing.Point(0, 0);
			this.Grid.Name = "Grid";
			this.Grid.RowsCount = 1;

			this.Grid.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Grid.RowTemplate.Height = 21;
			this.Grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;

			this.Grid.ShowMaxMinDate = false;
			this.Grid.ShowZero = true;
			this.Grid.Size = new System.Drawing.Size(758, 495);

			this.Grid.Sortable = false;
			this.Grid.TabIndex = 0;
			this.Grid.VFixedColumns = 0;
			this.Grid.VRowSelection = false;

			this.Grid.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(Grid_CellValidated);
			this.Grid_column_0.HeaderText = "Order Number";
			this.Grid_column_0.Name = "Grid_column_0";
			this.Grid_column_0.Width = 64;

			this.Grid_column_1.HeaderText = "Document Type";
			this.Grid_column_1.Name = "Grid_column_1";
			this.Grid_column_1.Width = 64;

			this.Grid_column_2.HeaderText = "Reference Number";
			this.Grid_column_2.Name = "Grid_column_2";
			this.Grid_column_2.Width = 64;

			this.Grid_column_3.HeaderText = "Document Date";
			this.Grid_column_3.Name = "Grid_column_3";
			this.Grid_column_3.Width = 65;

			this.Grid_column_11.HeaderText = "";
			this.Grid_column_11.MinimumWidth = 40;
			this.Grid_column_11.Name = "Grid_column_11";
			this.Grid_column_11.Width = 40;

			this.Grid_column_4.HeaderText = "Payment Amount";
			this.Grid_column_4.Name = "Grid_column_4";
			this.Grid_column_4.Width = 64;

			this.Grid_column_5.HeaderText = "Discount Amount";
			this.Grid_column_5.Name = "Grid_column_5";
			this.Grid_column_5.Width = 64;

			this.Grid_column_openAmount.HeaderText = "Open Amount";
			this.Grid_column_openAmount.Name = "Grid_column_openAmount";
			this.Grid_column_openAmount.Width = 64;

			this.Grid_column_7.HeaderText = "Settlement Amount";
			this.Grid_column_7.Name = "Grid_column_7";
			this.Grid_column_7.Width = 64;

			this.Grid_column_8.HeaderText = "Tax Code";
			this.Grid_column_8.Name = "Grid_column_8";
			this.Grid_column_8.Width = 64;

			this.Grid_column_9.HeaderText = "Tax Amount";
			this.Grid_column_9.Name = "Grid_column_9";
			this.Grid_column_9.Width = 64;

			this.Grid_col_CostUnitCode.HeaderText = "Cost Unit Code";
			this.Grid_col_CostUnitCode.Name = "Grid_col_CostUnitCode";
			this.Grid_col_CostUnitCode.Width = 76;

			this.Grid_column_10.HeaderText = "Description";
			this.Grid_column_10.Name = "Grid_column_10";
			this.Grid_column_10.Width = 76;

			this.Grid_colDescription.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.Grid_colDescription.HeaderText = "Select";
			this.Grid_colDescription.MinimumWidth = 40;
			this.Grid_colDescription.Name = "Grid_colDescription";
			this.ActionList1.SetAction(this.VPanel1, null);

			this.VPanel1.Caption = null;
			this.VPanel1.Controls.Add(this.OrderNumberLabel);
			this.VPanel1.Controls.Add(this.OrderNumberEdit);
			this.VPanel1.Controls.Add(this.ReloadBitBtn);
			this.VPanel1.Controls.Add(this.StopBitBtn);
			this.VPanel1.Controls.Add(this.AcceptButton);
			this.VPanel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.VPanel1.Location = new System.Drawing.Point(0, 0);

			this.VPanel1.Name = "VPanel1";
			this.VPanel1.ShouldTranslate = true;
			this.VPanel1.Size = new System.Drawing.Size(758, 41);
			this.VPanel1.TabIndex = 0;
			this.VPanel1.Text = null;
			this.OrderNumberLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;

			this.OrderNumberLabel.AutoTruncate = true;
			this.OrderNumberLabel.BackColor = System.Drawing.Color.Transparent;
			this.OrderNumberLabel.CheckBox = null;

			this.OrderNumberLabel.FocusControl = null;
			this.OrderNumberLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.OrderNumberLabel.Location = new System.Drawing.Point(84, 14);
			this.OrderNumberLabel.Margin = new System.Windows.Forms.Padding(0);
			this.OrderNumberLabel.Name = "OrderNumberLabel";
			this.OrderNumberLabel.Size = new System.Drawing.Size(75, 13);
			this.OrderNumberLabel.TabIndex = 1;
			this.OrderNumberLabel.Text = "Order Number";
			this.OrderNumberLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.OrderNumberEdit.Location = new System.Drawing.Point(164, 10);

			this.OrderNumberEdit.Name = "OrderNumberEdit";
			this.OrderNumberEdit.Required = false;
			this.OrderNumberEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;

			this.OrderNumberEdit.Size = new System.Drawing.Size(97, 21);
			this.OrderNumberEdit.TabIndex = 0;
			this.ActionList1.SetAction(this.ReloadBitBtn, this.ReloadAction);

			this.ReloadBitBtn.Image = ((System.Drawing.Image)(resources.GetObject("ReloadBitBtn.Image")));
			this.ReloadBitBtn.Location = new System.Drawing.Point(400, 8);
			this.ReloadBitBtn.Name = "ReloadBitBtn";
			this.ReloadBitBtn.Size = new System.Drawing.Size(24, 25);
			this.ReloadBitBtn.TabIndex = 1;
			this.ReloadBitBtn.TabStop = false;
			this.ActionList1.SetAction(this.StopBitBtn, this.StopAction);

			this.StopBitBtn.Image = ((System.Drawing.Image)(resources.GetObject("StopBitBtn.Image")));
			this.StopBitBtn.Location = new System.Drawing.Point(432, 8);
			this.StopBitBtn.Name = "StopBitBtn";
			this.StopBitBtn.Size = new System.Drawing.Size(24, 25);
			this.StopBitBtn.TabIndex = 2;
			this.StopBitBtn.TabStop = false;
			this.ActionList1.SetAction(this.AcceptButton, this.AcceptAction);

			this.AcceptButton.Location = new System.Drawing.Point(472, 8);
			this.AcceptButton.Name = "AcceptButton";
			this.AcceptButton.Size = new System.Drawing.Size(82, 25);
			this.AcceptButton.TabIndex = 3;
			this.AcceptButton.Text = "Accept";
			this.ActionList1.ActionImages = this.BaseImageListSmall;
			this.ActionList1.Actions.Add(this.ReloadAction);
			this.ActionList1.Actions.Add(this.StopAction);
			this.ActionList1.Actions.Add(this.AcceptAction);
			this.ActionList1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ActionList1.BackgroundImage")));
			this.ActionList1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.ActionList1.Location = new System.Drawing.Point(256, 80);
			this.ActionList1.MaximumSize = new System.Drawing.Size(26, 26);
			this.ActionList1.MinimumSize = new System.Drawing.Size(26, 26);
			this.ActionList1.Name = "ActionList1";
			this.ActionList1.Size = new System.Drawing.Size(26, 26);
			this.ActionList1.TabIndex = 2;
			this.ActionList1.Visible = false;
			this.ReloadAction.Category = "";
			this.ReloadAction.Checked = false;
			this.ReloadAction.ID = "ReloadAction";
			this.ReloadAction.ImageIndex = 45;
			this.ReloadAction.ShortcutKeys = System.Windows.Forms.Keys.None;
			this.ReloadAction.Text = "";
			this.ReloadAction.ToolTipText = "Reload";
			this.ReloadAction.Execute += new System.EventHandler(ReloadActionExecute);
			this.StopAction.Category = "";
			this.StopAction.Checked = false;
			this.StopAction.ID = "StopAction";
			this.StopAction.ImageIndex = 42;
			this.StopAction.ShortcutKeys = System.Windows.Forms.Keys.None;
			this.StopAction.Text = "";
			this.StopAction.ToolTipText = "Stop Loading";
			this.StopAction.Execute += new System.EventHandler(StopActionExecute);
			this.AcceptAction.Category = "";
			this.AcceptAction.Checked = false;
			this.AcceptAction.ID = "AcceptAction";
			this.AcceptAction.ShortcutKeys = System.Windows.Forms.Keys.None;
			this.AcceptAction.Text = "Accept";
			this.AcceptAction.ToolTipText = "Accept Selection";
			this.AcceptAction.Execute += new System.EventHandler(AcceptActionExecute);
			this.NewAction.Category = "";
			this.NewAction.Checked = false;
			this.NewAction.ID = "";
			this.NewAction.ShortcutKeys = System.Windows.Forms.Keys.None;
			this.NewAction.Text = "New";
			this.NewAction.ToolTipText = "";
			this.NewAction.Execute += new System.EventHandler(NewActionExecute);
			this.DeleteAction.Category = "";
			this.DeleteAction.Checked = false;
			this.DeleteAction.ID = "";
			this.DeleteAction.ShortcutKeys = System.Windows.Forms.Keys.None;
			this.DeleteAction.Text = "Delete";
			this.DeleteAction.ToolTipText = "";
			this.DeleteAction.Execute += new System.EventHandler(DeleteActionExecute);
			this.DetailAction.Category = "";
			this.DetailAction.Checked = false;
			this.DetailAction.ID = "";
			this.DetailAction.ShortcutKeys = System.Windows.Forms.Keys.None;
			this.DetailAction.Text = "Detail";
			this.DetailAction.ToolTipText = "";
			this.DetailAction.Execute += new System.EventHandler(DetailActionExecute);
			this.ListTranslator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ListTranslator.BackgroundImage")));
			this.ListTranslator.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.ListTranslator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ListTranslator.DifferentParent = null;
			this.ListTranslator.Location = new System.Drawing.Point(144, 88);
			this.ListTranslator.MaximumSize = new System.Drawing.Size(26, 26);
			this.ListTranslator.MinimumSize = new System.Drawing.Size(26, 26);
			this.ListTranslator.Module = "OpenItemCallback";
			this.ListTranslator.Name = "ListTranslator";
			this.ListTranslator.ParentControl = this;

			this.ListTranslator.Size = new System.Drawing.Size(26, 26);
			this.ListTranslator.TabIndex = 3;

			base.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.Controls.Add(this.Panel_Aligner);
			base.Controls.Add(this.VPanel1);
			base.Controls.Add(this.ActionList1);
			base.Controls.Add(this.ListTranslator);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			base.Name = "TVOpenItemCallbackListFrame";
			base.Size = new System.Drawing.Size(758, 536);
			this.Panel_Aligner.ResumeLayout(false);

			((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
			this.VPanel1.ResumeLayout(false);
			this.VPanel1.PerformLayout();

			((System.ComponentModel.ISupportInitialize)(this.ActionList1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ListTranslator)).EndInit();
			this.ResumeLayout(false);
		}

		private void DisposeComponents()
		{
			if (components != null)
			{
				components.Dispose();
			}
		}

		private void AcceptActionExecute(object Sender, System.EventArgs e)
		{
			if (this.mState != null)
			{
				this.mState.Accept();
			}
		}

		private void StopActionExecute(object Sender, System.EventArgs e)
		{
			if (this.mState != null)
			{
				this.mState.StopCallback();
			}
		}

		private void ReloadActionExecute(object Sender, System.EventArgs e)
		{
			if (this.mState != null)
			{
				this.mState.Reload();
			}
		}

		private void DetailActionExecute(object Sender, System.EventArgs e)
		{
			if (this.mState != null)
			{
				this.mState.GetController().NextPage();
			}
		}

		private void DeleteActionExecute(object Sender, System.EventArgs e)
		{
			if (this.mState != null)
			{
				this.mState.GetController().Delete();
			}
		}

		private void NewActionExecute(object Sender, System.EventArgs e)
		{
			if (this.mState != null)
			{
				this.mState.GetController().Create();
			}
		}

		private void Grid_CellValidated(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			if ((this.mState != null) && this.Grid.CurrentCell != null)
			{
				mState.GridLeave(e.RowIndex, e.ColumnIndex);
			}
		}

		public VarCom10.TVPanel Panel_Aligner;
		public VarCom10.VStateGrid Grid;
		public VarCom10.TVPanel VPanel1;
		public VarCom10.TVLabel OrderNumberLabel;
		public VarCom10.TVEdit OrderNumberEdit;
		public System.Windows.Forms.Button ReloadBitBtn;
		public System.Windows.Forms.Button StopBitBtn;
		public System.Windows.Forms.Button AcceptButton;
		public VarCom10.TTntActionList ActionList1;
		public Burkovsky.Controls.TTntAction NewAction;
		public Burkovsky.Controls.TTntAction DeleteAction;
		public Burkovsky.Controls.TTntAction DetailAction;
		public Burkovsky.Controls.TTntAction ReloadAction;
		public Burkovsky.Controls.TTntAction StopAction;
		public Burkovsky.Controls.TTntAction AcceptAction;
		private VarCom10.VDataGridEditColumn Grid_column_0;
		private VarCom10.VDataGridEditColumn Grid_column_1;
		private VarCom10.VDataGridEditColumn Grid_column_2;
		private VarCom10.VDataGridEditColumn Grid_column_3;
		private VarCom10.VDataGridEditColumn Grid_column_11;
		private VarCom10.VDataGridEditColumn Grid_column_4;
		private VarCom10.VDataGridEditColumn Grid_column_5;
		private VarCom10.VDataGridEditColumn Grid_column_openAmount;
		private VarCom10.VDataGridEditColumn Grid_column_7;
		private VarCom10.VDataGridEditColumn Grid_column_8;
		private VarCom10.VDataGridEditColumn Grid_column_9;
		private VarCom10.VDataGridEditColumn Grid_column_10;
		private VarCom10.VDataGridEditColumn Grid_colDescription;
		private VarCom10.VDataGridEditColumn Grid_col_CostUnitCode;
		public VarCom10.TVTranslator ListTranslator;
		protected OpenItemCallbackListState mState;

		private VarCom10.SharedImageList1 sharedImageList11;
		protected internal System.Windows.Forms.ImageList BaseImageListSmall;
		private System.ComponentModel.IContainer components;
	}
}
