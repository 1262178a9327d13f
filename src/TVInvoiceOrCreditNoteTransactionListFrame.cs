/*
 * A WinForms user control that shows invoice or credit note transactions in a read-only,
 * full-row-select grid under a caption panel. The grid's context menu has four items, each bound
 * to an action. Each action handler hands the work to the state object set through SetState, and
 * does nothing until that state exists. The getters expose the grid, translator and New/Delete
 * actions to outside code.
 */
using System;
using System.Collections.Specialized;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Runtime.ExceptionServices;
using System.Security.Permissions;
using System.Reflection;
using System.ComponentModel.Design;
using System.Resources;
using Burkovsky.Controls;
using NomledgerWrapper;
using VarCom10;
using Nomledger;
using FrameworkWrapper;
namespace VInvoiceOrCreditNoteTransaction {
	public partial class TVInvoiceOrCreditNoteTransactionListFrame : VarCom10.ImageListUserControl, Nomledger.ICallbackFrame
	{
		public VarCom10.TVPanel Panel_Aligner;
		public VarCom10.VStateGrid Grid;
		/// <summary>
		/// Stays null until SetState is called, which is why every action handler checks it first.
		/// </summary>
		protected InvoiceOrCreditNoteTransactionListState mState = null;
		public VarCom10.TVPanel Panel1;
		public VarCom10.TVLabel InvoiceOrCreditNoteTransactionListLabel;
		public VarCom10.TTntActionList ActionList1;
		public Burkovsky.Controls.TTntAction NewAction;
		public Burkovsky.Controls.TTntAction DeleteAction;
		public Burkovsky.Controls.TTntAction DetailAction;
		public Burkovsky.Controls.TTntAction ReverseAction;
		public System.Windows.Forms.ContextMenuStrip TablePopupMenu;
		public System.Windows.Forms.ToolStripMenuItem New1;
		public System.Windows.Forms.ToolStripMenuItem Detail1;
		public System.Windows.Forms.ToolStripMenuItem Delete1;
		public System.Windows.Forms.ToolStripMenuItem Cancel1;
		public VarCom10.TVTranslator ListTranslator;
		private VarCom10.VDataGridEditColumn Grid_column_0;
		private VarCom10.VDataGridEditColumn Grid_colName;
		private VarCom10.VDataGridEditColumn Grid_column_1;
		private VarCom10.VDataGridEditColumn Grid_column_2;
		private VarCom10.VDataGridEditColumn Grid_sequencenumber;
		private VarCom10.VDataGridEditColumn Grid_column_3;
		private VarCom10.VDataGridEditColumn Grid_column_4;
		private VarCom10.VDataGridEditColumn Grid_colDueDate;
		private VarCom10.VDataGridEditColumn Grid_column_5;
		private VarCom10.VDataGridEditColumn Grid_column_6;
		private VarCom10.VDataGridEditColumn Grid_column_12;
		private VarCom10.VDataGridEditColumn Grid_column_7;
		private VarCom10.VDataGridEditColumn Grid_colBaseAmount;
		private VarCom10.VDataGridEditColumn Grid_column_13;
		private VarCom10.VDataGridEditColumn Grid_column_8;
		private VarCom10.VDataGridEditColumn Grid_column_9;
		private VarCom10.VDataGridEditColumn Grid_column_10;
		private VarCom10.VDataGridEditColumn Grid_column_11;
		private VarCom10.VDataGridEditColumn Grid_column_ContraAccountCode;
		private System.ComponentModel.IContainer components;

		public TVInvoiceOrCreditNoteTransactionListFrame()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The cast throws InvalidCastException for any VState that is not an
		/// InvoiceOrCreditNoteTransactionListState. Passing null is allowed and turns the action
		/// handlers back into no-ops.
		/// </summary>
		public virtual void SetState(VarCom10.VState state)   {mState = (InvoiceOrCreditNoteTransactionListState)state;}
		public virtual VarCom10.VStateGrid GetGrid ()
		{
			return this.Grid;
		}
		public virtual VarCom10.TVTranslator GetTranslator ()
		{
			return this.ListTranslator;
		}
		public virtual Burkovsky.Controls.TTntAction GetNewAction ()
		{
			return this.NewAction;
		}
		public virtual Burkovsky.Controls.TTntAction GetDeleteAction ()
		{
			return this.DeleteAction;
		}

		/// <summary>
		/// base.Dispose sits in the finally block, so the base class still cleans up even if
		/// disposing the designer components throws.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					if (components != null)
						components.Dispose();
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

		/// <summary>
		/// Panel1 is docked to the top at 33 pixels high, so the filled Grid starts at y=33 and is
		/// 536-33=503 pixels tall inside Panel_Aligner.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.DataGridViewCellStyle alternatingCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TVInvoiceOrCreditNoteTransactionListFrame));
			this.Panel_Aligner = new VarCom10.TVPanel();
			this.Grid = new VarCom10.VStateGrid();
			this.Grid_column_0 = new VarCom10.VDataGridEditColumn();
			this.Grid_colName = new VarCom10.VDataGridEditColumn();
			this.Grid_column_1 = new VarCom10.VDataGridEditColumn();
			this.Grid_column_2 = new VarCom10.VDataGridEditColumn();
			this.Grid_sequencenumber = new VarCom10.VDataGridEditColumn();
			this.Grid_column_3 = new VarCom10.VDataGridEditColumn();
			this.Grid_column_4 = new VarCom10.VDataGridEditColumn();
			this.Grid_colDueDate = new VarCom10.VDataGridEditColumn();
			this.Grid_column_5 = new VarCom10.VDataGridEditColumn();
			this.Grid_column_6 = new VarCom10.VDataGridEditColumn();
			this.Grid_column_12 = new VarCom10.VDataGridEditColumn();
			this.Grid_column_7 = new VarCom10.VDataGridEditColumn();
			this.Grid_colBaseAmount = new VarCom10.VDataGridEditColumn();
			this.Grid_column_13 = new VarCom10.VDataGridEditColumn();
			this.Grid_column_8 = new VarCom10.VDataGridEditColumn();
			this.Grid_column_9 = new VarCom10.VDataGridEditColumn();
			this.Grid_column_10 = new VarCom10.VDataGridEditColumn();
			this.Grid_column_11 = new VarCom10.VDataGridEditColumn();
			this.Grid_column_ContraAccountCode = new VarCom10.VDataGridEditColumn();
			this.TablePopupMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.New1 = new System.Windows.Forms.ToolStripMenuItem();
			this.Detail1 = new System.Windows.Forms.ToolStripMenuItem();
			this.Delete1 = new System.Windows.Forms.ToolStripMenuItem();
			this.Cancel1 = new System.Windows.Forms.ToolStripMenuItem();
			this.Panel1 = new VarCom10.TVPanel();
			this.InvoiceOrCreditNoteTransactionListLabel = new VarCom10.TVLabel();
			this.ActionList1 = new VarCom10.TTntActionList(this.components);
			this.NewAction = new Burkovsky.Controls.TTntAction();
			this.DetailAction = new Burkovsky.Controls.TTntAction();
			this.DeleteAction = new Burkovsky.Controls.TTntAction();
			this.ReverseAction = new Burkovsky.Controls.TTntAction();
			this.ListTranslator = new VarCom10.TVTranslator();
			this.Panel_Aligner.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
			this.TablePopupMenu.SuspendLayout();
			this.Panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ActionList1)).BeginInit();
			this.SuspendLayout();
			// 
			// Panel_Aligner
			// 
			this.ActionList1.SetAction(this.Panel_Aligner, null);
			this.Panel_Aligner.Controls.Add(this.Grid);
			this.Panel_Aligner.Controls.Add(this.Panel1);
			this.Panel_Aligner.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Panel_Aligner.Location = new System.Drawing.Point(0, 0);
			this.Panel_Aligner.Name = "Panel_Aligner";
			this.Panel_Aligner.ShouldTranslate = true;
			this.Panel_Aligner.Size = new System.Drawing.Size(964, 536);
			this.Panel_Aligner.TabIndex = 0;
			// 
			// Grid
			// 
			this.Grid.AdditionalExcelInfo = null;
			this.Grid.AdvanceOnEnter = false;
			alternatingCellStyle.BackColor = System.Drawing.SystemColors.Info;
			alternatingCellStyle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Grid.AlternatingRowsDefaultCellStyle = alternatingCellStyle;
			this.Grid.BackgroundColor = System.Drawing.SystemColors.Control;
			this.Grid.ColumnHeadersHeight = 32;
			this.Grid.ColumnHidden = ((System.Collections.Specialized.StringCollection)(resources.GetObject("Grid.ColumnHidden")));
			this.Grid.ColumnHide = ((System.Collections.Specialized.StringCollection)(resources.GetObject("Grid.ColumnHide")));
			this.Grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
				this.Grid_column_0,
				this.Grid_colName,
				this.Grid_column_1,
				this.Grid_column_2,
				this.Grid_sequencenumber,
				this.Grid_column_3,
				this.Grid_column_4,
				this.Grid_colDueDate,
				this.Grid_column_5,
				this.Grid_column_6,
				this.Grid_column_12,
				this.Grid_column_7,
				this.Grid_colBaseAmount,
				this.Grid_column_13,
				this.Grid_column_8,
				this.Grid_column_9,
				this.Grid_column_10,
				this.Grid_column_11,
				this.Grid_column_ContraAccountCode});
			this.Grid.ContextMenuStrip = this.TablePopupMenu;
			this.Grid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Grid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.Grid.EditorMode = false;
			this.Grid.FixedCols = 0;
			this.Grid.GridImages = null;
			this.Grid.Location = new System.Drawing.Point(0, 33);
			this.Grid.Name = "Grid";
			this.Grid.ReadOnly = true;
			this.Grid.RowsCount = 1;
			this.Grid.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Grid.RowTemplate.Height = 21;
			this.Grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.Grid.ShowMaxMinDate = false;
			this.Grid.ShowZero = false;
			this.Grid.Size = new System.Drawing.Size(964, 503);
			this.Grid.TabIndex = 1;
			this.Grid.Tag = "6150";
			this.Grid.VFixedColumns = 0;
			this.Grid.VRowSelection = true;
			// 
			// Grid_column_0
			// 
			this.Grid_column_0.HeaderText = "Personal Account";
			this.Grid_column_0.Name = "Grid_column_0";
			this.Grid_column_0.ReadOnly = true;
			this.Grid_column_0.Width = 60;
			// 
			// Grid_colName
			// 
			this.Grid_colName.HeaderText = "Personal Account Name";
			this.Grid_colName.Name = "Grid_colName";
			this.Grid_colName.ReadOnly = true;
			this.Grid_colName.Width = 80;
			// 
			// Grid_column_1
			// 
			this.Grid_column_1.HeaderText = "Type";
			this.Grid_column_1.Name = "Grid_column_1";
			this.Grid_column_1.ReadOnly = true;
			this.Grid_column_1.Width = 60;
			// 
			// Grid_column_2
			// 
			this.Grid_column_2.HeaderText = "Reference Number";
			this.Grid_column_2.Name = "Grid_column_2";
			this.Grid_column_2.ReadOnly = true;
			this.Grid_column_2.Width = 60;
			// 
			// Grid_sequencenumber
			// 
			this.Grid_sequencenumber.HeaderText = "Sequence Number";
			this.Grid_sequencenumber.Name = "Grid_sequencenumber";
			this.Grid_sequencenumber.ReadOnly = true;
			this.Grid_sequencenumber.Width = 60;
			// 
			// Grid_column_3
			// 
			this.Grid_column_3.HeaderText = "Document Date";
			this.Grid_column_3.Name = "Grid_column_3";
			this.Grid_column_3.ReadOnly = true;
			this.Grid_column_3.Width = 65;
			// 
			// Grid_column_4
			// 
			this.Grid_column_4.HeaderText = "Transaction Date";
			this.Grid_column_4.Name = "Grid_column_4";
			this.Grid_column_4.ReadOnly = true;
			this.Grid_column_4.Width = 65;
			// 
			// Grid_colDueDate
			// 
			this.Grid_colDueDate.HeaderText = "Due date";
			this.Grid_colDueDate.Name = "Grid_colDueDate";
			this.Grid_colDueDate.ReadOnly = true;
			this.Grid_colDueDate.Width = 65;
			// 
			// Grid_column_5
			// 
			this.Grid_column_5.HeaderText = "Financial Year";
			this.Grid_column_5.Name = "Grid_column_5";
			this.Grid_column_5.ReadOnly = true;
			this.Grid_column_5.Width = 50;
			// 
			// Grid_column_6
			// 
			this.Grid_column_6.HeaderText = "Amount";
			this.Grid_column_6.Name = "Grid_column_6";
			this.Grid_column_6.ReadOnly = true;
			this.Grid_column_6.Width = 60;
			// 
			// Grid_column_12
			// 
			this.Grid_column_12.HeaderText = "";
			this.Grid_column_12.Name = "Grid_column_12";
			this.Grid_column_12.ReadOnly = true;
			this.Grid_column_12.Width = 30;
			// 
			// Grid_column_7
			// 
			this.Grid_column_7.HeaderText = "Base Amount";
			this.Grid_column_7.Name = "Grid_column_7";
			this.Grid_column_7.ReadOnly = true;
			this.Grid_column_7.Width = 60;
			// 
			// Grid_colBaseAmount
			// 
			this.Grid_colBaseAmount.HeaderText = "Note";
			this.Grid_colBaseAmount.Name = "Grid_colBaseAmount";
			this.Grid_colBaseAmount.ReadOnly = true;
			this.Grid_colBaseAmount.Width = 50;
			// 
			// Grid_column_13
			// 
			this.Grid_column_13.HeaderText = "Finished";
			this.Grid_column_13.Name = "Grid_column_13";
			this.Grid_column_13.ReadOnly = true;
			this.Grid_column_13.Width = 35;
			// 
			// Grid_column_8
			// 
			this.Grid_column_8.HeaderText = "Journalized";
			this.Grid_column_8.Name = "Grid_column_8";
			this.Grid_column_8.ReadOnly = true;
			this.Grid_column_8.Width = 35;
			// 
			// Grid_column_9
			// 
			this.Grid_column_9.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.Grid_column_9.HeaderText = "Cancelled";
			this.Grid_column_9.Name = "Grid_column_9";
			this.Grid_column_9.ReadOnly = true;
			this.Grid_column_9.MinimumWidth = 60;
			// 
			// Grid_column_10
			// 
			this.Grid_column_10.HeaderText = "Journal";
			this.Grid_column_10.Name = "Grid_column_10";
			this.Grid_column_10.ReadOnly = true;
			this.Grid_column_10.Width = 35;
			// 
			// Grid_column_11
			// 
			this.Grid_column_11.HeaderText = "User";
			this.Grid_column_11.Width = 50;
			this.Grid_column_11.Name = "Grid_column_11";
			this.Grid_column_11.ReadOnly = true;
			// 
			// Grid_column_ContraAccountCode
			// 
			this.Grid_column_ContraAccountCode.HeaderText = "Contra Account Code";
			this.Grid_column_ContraAccountCode.Width = 50;
			this.Grid_column_ContraAccountCode.Name = "Grid_column_ContraAccountCode";
			this.Grid_column_ContraAccountCode.ReadOnly = true;
			// 
			// TablePopupMenu
			// 
			this.TablePopupMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.New1,
				this.Detail1,
				this.Delete1,
				this.Cancel1});
			this.TablePopupMenu.Name = "TablePopupMenu";
			this.TablePopupMenu.Size = new System.Drawing.Size(119, 92);
			// 
			// New1
			// 
			this.ActionList1.SetAction(this.New1, this.NewAction);
			this.New1.Name = "New1";
			this.New1.Size = new System.Drawing.Size(118, 22);
			this.New1.Text = "New";
			// 
			// Detail1
			// 
			this.ActionList1.SetAction(this.Detail1, this.DetailAction);
			this.Detail1.Name = "Detail1";
			this.Detail1.Size = new System.Drawing.Size(118, 22);
			this.Detail1.Text = "Detail";
			// 
			// Delete1
			// 
			this.ActionList1.SetAction(this.Delete1, this.DeleteAction);
			this.Delete1.Name = "Delete1";
			this.Delete1.Size = new System.Drawing.Size(118, 22);
			this.Delete1.Text = "Delete";
			// 
			// Cancel1
			// 
			this.ActionList1.SetAction(this.Cancel1, this.ReverseAction);
			this.Cancel1.Name = "Cancel1";
			this.Cancel1.Size = new System.Drawing.Size(118, 22);
			this.Cancel1.Text = "Cancel";
			// 
			// Panel1
			// 
			this.ActionList1.SetAction(this.Panel1, null);
			this.Panel1.Controls.Add(this.InvoiceOrCreditNoteTransactionListLabel);
			this.Panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.Panel1.Location = new System.Drawing.Point(0, 0);
			this.Panel1.Name = "Panel1";
			this.Panel1.ShouldTranslate = true;
			this.Panel1.Size = new System.Drawing.Size(964, 33);
			this.Panel1.TabIndex = 1;
			// 
			// InvoiceOrCreditNoteTransactionListLabel
			// 
			this.InvoiceOrCreditNoteTransactionListLabel.AutoTruncate = true;
			this.InvoiceOrCreditNoteTransactionListLabel.CheckBox = null;
			this.InvoiceOrCreditNoteTransactionListLabel.FocusControl = null;
			this.InvoiceOrCreditNoteTransactionListLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.InvoiceOrCreditNoteTransactionListLabel.ForeColor = System.Drawing.SystemColors.ControlText;
			this.InvoiceOrCreditNoteTransactionListLabel.Location = new System.Drawing.Point(8, 8);
			this.InvoiceOrCreditNoteTransactionListLabel.Name = "InvoiceOrCreditNoteTransactionListLabel";
			this.InvoiceOrCreditNoteTransactionListLabel.Size = new System.Drawing.Size(115, 13);
			this.InvoiceOrCreditNoteTransactionListLabel.TabIndex = 1;
			this.InvoiceOrCreditNoteTransactionListLabel.Tag = "6155";
			this.InvoiceOrCreditNoteTransactionListLabel.Text = "List of transactions";
			// 
			// ActionList1
			// 
			this.ActionList1.ActionImages = null;
			this.ActionList1.Actions.Add(this.ReverseAction);
			this.ActionList1.Actions.Add(this.DeleteAction);
			this.ActionList1.Actions.Add(this.DetailAction);
			this.ActionList1.Actions.Add(this.NewAction);
			this.ActionList1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ActionList1.BackgroundImage")));
			this.ActionList1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.ActionList1.Location = new System.Drawing.Point(464, 168);
			this.ActionList1.MaximumSize = new System.Drawing.Size(26, 26);
			this.ActionList1.MinimumSize = new System.Drawing.Size(26, 26);
			this.ActionList1.Name = "ActionList1";
			this.ActionList1.Size = new System.Drawing.Size(26, 26);
			this.ActionList1.TabIndex = 1;
			this.ActionList1.Visible = false;
			// 
			// NewAction
			// 
			this.NewAction.Category = "";
			this.NewAction.Checked = false;
			this.NewAction.ID = "NewAction";
			this.NewAction.ShortcutKeys = System.Windows.Forms.Keys.None;
			this.NewAction.Text = "New";
			this.NewAction.ToolTipText = "";
			this.NewAction.Execute += new System.EventHandler(this.NewActionExecute);
			// 
			// DetailAction
			// 
			this.DetailAction.Category = "";
			this.DetailAction.Checked = false;
			this.DetailAction.ID = "DetailAction";
			this.DetailAction.ShortcutKeys = System.Windows.Forms.Keys.None;
			this.DetailAction.Text = "Detail";
			this.DetailAction.ToolTipText = "";
			this.DetailAction.Execute += new System.EventHandler(this.DetailActionExecute);
			// 
			// DeleteAction
			// 
			this.DeleteAction.Category = "";
			this.DeleteAction.Checked = false;
			this.DeleteAction.ID = "DeleteAction";
			this.DeleteAction.ShortcutKeys = System.Windows.Forms.Keys.None;
			this.DeleteAction.Text = "Delete";
			this.DeleteAction.ToolTipText = "";
			this.DeleteAction.Execute += new System.EventHandler(this.DeleteActionExecute);
			// 
			// ReverseAction
			// 
			this.ReverseAction.Category = "";
			this.ReverseAction.Checked = false;
			this.ReverseAction.ID = "ReverseAction";
			this.ReverseAction.ShortcutKeys = System.Windows.Forms.Keys.None;
			this.ReverseAction.Text = "Cancel";
			this.ReverseAction.ToolTipText = "";
			this.ReverseAction.Execute += new System.EventHandler(this.ReverseActionExecute);
			// 
			// ListTranslator
			// 
			this.ListTranslator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ListTranslator.BackgroundImage")));
			this.ListTranslator.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.ListTranslator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ListTranslator.DifferentParent = null;
			this.ListTranslator.Location = new System.Drawing.Point(336, 120);
			this.ListTranslator.MaximumSize = new System.Drawing.Size(26, 26);
			this.ListTranslator.MinimumSize = new System.Drawing.Size(26, 26);
			this.ListTranslator.Module = "InvoiceOrCreditNoteTransaction";
			this.ListTranslator.Name = "ListTranslator";
			this.ListTranslator.ParentControl = this;
			this.ListTranslator.Size = new System.Drawing.Size(26, 26);
			this.ListTranslator.TabIndex = 2;
			// 
			// TVInvoiceOrCreditNoteTransactionListFrame
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.Panel_Aligner);
			this.Controls.Add(this.ActionList1);
			this.Controls.Add(this.ListTranslator);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "TVInvoiceOrCreditNoteTransactionListFrame";
			this.Size = new System.Drawing.Size(964, 536);
			this.Panel_Aligner.ResumeLayout(false);
			this.Panel_Aligner.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
			this.TablePopupMenu.ResumeLayout(false);
			this.Panel1.ResumeLayout(false);
			this.Panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ActionList1)).EndInit();
			this.ResumeLayout(false);
		}
		
			/// <summary>
			/// The menu item labelled Cancel is bound to this action, and it calls Cancel on the
			/// state itself, not on its controller.
			/// </summary>
			void ReverseActionExecute(object Sender, System.EventArgs e) 
			{
				if (mState != null)
					mState.Cancel();
			}
			
			/// <summary>
			/// For Detail, the controller's NextPage is called.
			/// </summary>
			void DetailActionExecute(object Sender, System.EventArgs e) 
			{
				if (mState != null)
					mState.GetController().NextPage();
			}
			
			void DeleteActionExecute(object Sender, System.EventArgs e) 
			{
				if (mState != null)
					mState.GetController().Delete();
			}
			
			void NewActionExecute(object Sender, System.EventArgs e) 
			{
				if (mState != null)
					mState.GetController().Create();
			}
	}
}
