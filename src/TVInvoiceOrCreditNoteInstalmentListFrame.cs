/*
 * Shows invoice or credit note instalments in a grid control and passes its New and Delete
 * commands to a state object. InitializeComponent builds the grid with seventeen columns and a
 * context menu. The menu's two items are bound through ActionList1 to NewAction and DeleteAction,
 * whose Execute handlers call Create or Delete on the state. SetState must supply that state after
 * construction; until then both commands do nothing. Disposal releases the components container
 * before the base control.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Serialization;
using VarCom10;

namespace VInvoiceOrCreditNoteTransaction
{
	/// <summary>
	/// Description of TVInvoiceOrCreditNoteInstalmentListFrame.
	/// </summary>
	public class TVInvoiceOrCreditNoteInstalmentListFrame : VarCom10.ImageListUserControl
	{
		public VarCom10.VStateGrid Grid;
		public VarCom10.TVTranslator ListTranslator;
		public VarCom10.TTntActionList ActionList1;
		public Burkovsky.Controls.TTntAction NewAction;
		public Burkovsky.Controls.TTntAction DeleteAction;
		public System.Windows.Forms.ContextMenuStrip TablePopupMenu;
		public System.Windows.Forms.ToolStripMenuItem New1;
		private VarCom10.VDataGridEditColumn Grid_column_0;
		private VarCom10.VDataGridEditColumn Grid_column_1;
		private VarCom10.VDataGridEditColumn Grid_column_2;
		private VarCom10.VDataGridEditColumn Grid_column_3;
		private VarCom10.VDataGridEditColumn Grid_column_4;
		private VarCom10.VDataGridEditColumn Grid_column_5;
		private VarCom10.VDataGridEditColumn Grid_column_6;
		private VarCom10.VDataGridEditColumn Grid_column_7;
		private VarCom10.VDataGridEditColumn Grid_column_8;
		private VarCom10.VDataGridEditColumn Grid_column_9;
		private VarCom10.VDataGridEditColumn Grid_column_10;
		private VarCom10.VDataGridEditColumn Grid_column_11;
		private VarCom10.VDataGridEditColumn Grid_column_12;
		private VarCom10.VDataGridEditColumn Grid_column_13;
		private VarCom10.VDataGridEditColumn Grid_column_14;
		private VarCom10.VDataGridEditColumn Grid_column_15;
		private VarCom10.VDataGridEditColumn Grid_column_16;
		public System.Windows.Forms.ToolStripMenuItem Delete1;
		
		/// <summary>
		/// Receives the New and Delete commands; stays null until SetState is called, and both
		/// handlers check for that.
		/// </summary>
		protected InvoiceOrCreditNoteInstalmentListState mState;
		private System.ComponentModel.IContainer components;
		
		public TVInvoiceOrCreditNoteInstalmentListFrame()
		{
			//This call is required by the windows form designer.
			bool initialized = false;
			try
			{
				InitializeComponent();
				initialized = true;
			}
			finally
			{
				// If InitializeComponent throws, initialized stays false and the partly built
				// control is disposed here before the exception leaves the constructor.
				if (initialized == false) base.Dispose(true);
			}
		}
		
		/// <summary>
		/// Replaces the current state without releasing the previous one; passing null turns New
		/// and Delete back into no-ops.
		/// </summary>
		public void SetState(InvoiceOrCreditNoteInstalmentListState state)
		{
			mState = state;
		}
		
		private void DisposeComponents()
		{
			if (components != null)
			{
				this.components.Dispose();
			}
		}
		private void InitializeComponent()
		{
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = null;
			System.ComponentModel.ComponentResourceManager resources = null;
			System.Windows.Forms.DataGridViewColumn[] columns = null;
			System.Windows.Forms.ToolStripItem[] newChildToolStripItems = null;
			this.components = new System.ComponentModel.Container();
			dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			resources = new System.ComponentModel.ComponentResourceManager(typeof(TVInvoiceOrCreditNoteInstalmentListFrame));
			this.Grid = new VarCom10.VStateGrid();
			this.TablePopupMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.New1 = new System.Windows.Forms.ToolStripMenuItem();
			this.Delete1 = new System.Windows.Forms.ToolStripMenuItem();
			this.ListTranslator = new VarCom10.TVTranslator();
			this.ActionList1 = new VarCom10.TTntActionList(this.components);
			this.NewAction = new Burkovsky.Controls.TTntAction();
			this.DeleteAction = new Burkovsky.Controls.TTntAction();
			this.Grid_column_0 = new VarCom10.VDataGridEditColumn();
			this.Grid_column_1 = new VarCom10.VDataGridEditColumn();
			this.Grid_column_2 = new VarCom10.VDataGridEditColumn();
			this.Grid_column_3 = new VarCom10.VDataGridEditColumn();
			this.Grid_column_4 = new VarCom10.VDataGridEditColumn();
			this.Grid_column_5 = new VarCom10.VDataGridEditColumn();
			this.Grid_column_6 = new VarCom10.VDataGridEditColumn();
			this.Grid_column_7 = new VarCom10.VDataGridEditColumn();
			this.Grid_column_8 = new VarCom10.VDataGridEditColumn();
			this.Grid_column_9 = new VarCom10.VDataGridEditColumn();
			this.Grid_column_10 = new VarCom10.VDataGridEditColumn();
			this.Grid_column_11 = new VarCom10.VDataGridEditColumn();
			this.Grid_column_12 = new VarCom10.VDataGridEditColumn();
			this.Grid_column_13 = new VarCom10.VDataGridEditColumn();
			this.Grid_column_14 = new VarCom10.VDataGridEditColumn();
			this.Grid_column_15 = new VarCom10.VDataGridEditColumn();
			this.Grid_column_16 = new VarCom10.VDataGridEditColumn();
			((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
			this.TablePopupMenu.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ListTranslator)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ActionList1)).BeginInit();
			this.SuspendLayout();
			// 
			// Grid
			// 
			this.Grid.AdditionalExcelInfo = null;
			this.Grid.AdvancedInsert = true;
			this.Grid.AdvanceOnEnter = true;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Info;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Grid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
			this.Grid.BackgroundColor = System.Drawing.SystemColors.Control;
			this.Grid.ColumnHeadersHeight = 35;
			this.Grid.ColumnHidden = ((System.Collections.Specialized.StringCollection)(resources.GetObject("Grid.ColumnHidden")));
			this.Grid.ColumnHide = ((System.Collections.Specialized.StringCollection)(resources.GetObject("Grid.ColumnHide")));
			columns = new System.Windows.Forms.DataGridViewColumn[] {
			this.Grid_column_0,
			this.Grid_column_1,
			this.Grid_column_2,
			this.Grid_column_3,
			this.Grid_column_4,
			this.Grid_column_5,
			this.Grid_column_6,
			this.Grid_column_7,
			this.Grid_column_8,
			this.Grid_column_9,
			this.Grid_column_10,
			this.Grid_column_11,
			this.Grid_column_12,
			this.Grid_column_13,
			this.Grid_column_14,
			this.Grid_column_15,
			this.Grid_column_16};
			this.Grid.Columns.AddRange(columns);
			this.Grid.ContextMenuStrip = this.TablePopupMenu;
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
			this.Grid.ShowZero = false;
			this.Grid.Size = new System.Drawing.Size(767, 375);
			this.Grid.TabIndex = 0;
			this.Grid.Tag = "6150";
			this.Grid.VFixedColumns = 0;
			this.Grid.VRowSelection = false;
			// 
			// TablePopupMenu
			// 
			newChildToolStripItems = new System.Windows.Forms.ToolStripItem[] {
			this.New1,
			this.Delete1};
			this.TablePopupMenu.Items.AddRange(newChildToolStripItems);
			this.TablePopupMenu.Name = "TablePopupMenu";
			this.TablePopupMenu.Size = new System.Drawing.Size(113, 48);
			// 
			// New1
			// 
			this.ActionList1.SetAction(this.New1, this.NewAction);
			this.New1.ImageTransparentColor = System.Drawing.Color.White;
			this.New1.Name = "New1";
			this.New1.Size = new System.Drawing.Size(112, 22);
			this.New1.Text = "New";
			// 
			// Delete1
			// 
			this.ActionList1.SetAction(this.Delete1, this.DeleteAction);
			this.Delete1.ImageTransparentColor = System.Drawing.Color.White;
			this.Delete1.Name = "Delete1";
			this.Delete1.Size = new System.Drawing.Size(112, 22);
			this.Delete1.Text = "Delete";
			// 
			// ListTranslator
			// 
			this.ListTranslator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ListTranslator.BackgroundImage")));
			this.ListTranslator.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.ListTranslator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ListTranslator.DifferentParent = null;
			this.ListTranslator.Location = new System.Drawing.Point(78, 86);
			this.ListTranslator.MaximumSize = new System.Drawing.Size(26, 26);
			this.ListTranslator.MinimumSize = new System.Drawing.Size(26, 26);
			this.ListTranslator.Module = "InvOrCreditInstalmentListFrame";
			this.ListTranslator.Name = "ListTranslator";
			this.ListTranslator.ParentControl = this;
			this.ListTranslator.Size = new System.Drawing.Size(26, 26);
			this.ListTranslator.TabIndex = 1;
			// 
			// ActionList1
			// 
			this.ActionList1.ActionImages = null;
			this.ActionList1.Actions.Add(this.DeleteAction);
			this.ActionList1.Actions.Add(this.NewAction);
			this.ActionList1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ActionList1.BackgroundImage")));
			this.ActionList1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.ActionList1.Location = new System.Drawing.Point(464, 168);
			this.ActionList1.MaximumSize = new System.Drawing.Size(26, 26);
			this.ActionList1.MinimumSize = new System.Drawing.Size(26, 26);
			this.ActionList1.Name = "ActionList1";
			this.ActionList1.Size = new System.Drawing.Size(26, 26);
			this.ActionList1.TabIndex = 2;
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
			// Grid_column_0
			// 
			this.Grid_column_0.HeaderText = "%";
			this.Grid_column_0.Name = "Grid_column_0";
			this.Grid_column_0.Width = 42;
			// 
			// Grid_column_1
			// 
			this.Grid_column_1.HeaderText = "Amount";
			this.Grid_column_1.Name = "Grid_column_1";
			this.Grid_column_1.Width = 65;
			// 
			// Grid_column_2
			// 
			this.Grid_column_2.HeaderText = "Term of Payment";
			this.Grid_column_2.Name = "Grid_column_2";
			this.Grid_column_2.Width = 70;
			// 
			// Grid_column_3
			// 
			this.Grid_column_3.HeaderText = "Discount 1 Days";
			this.Grid_column_3.Name = "Grid_column_3";
			this.Grid_column_3.Width = 45;
			// 
			// Grid_column_4
			// 
			this.Grid_column_4.HeaderText = "Discount 1 Percent";
			this.Grid_column_4.Name = "Grid_column_4";
			this.Grid_column_4.Width = 45;
			// 
			// Grid_column_5
			// 
			this.Grid_column_5.HeaderText = "Discount 1 Date";
			this.Grid_column_5.Name = "Grid_column_5";
			this.Grid_column_5.Width = 65;
			// 
			// Grid_column_6
			// 
			this.Grid_column_6.HeaderText = "Discount 2 Days";
			this.Grid_column_6.Name = "Grid_column_6";
			this.Grid_column_6.Width = 45;
			// 
			// Grid_column_7
			// 
			this.Grid_column_7.HeaderText = "Discount 2 Percent";
			this.Grid_column_7.Name = "Grid_column_7";
			this.Grid_column_7.Width = 45;
			// 
			// Grid_column_8
			// 
			this.Grid_column_8.HeaderText = "Discount 2 Date";
			this.Grid_column_8.Name = "Grid_column_8";
			this.Grid_column_8.Width = 65;
			// 
			// Grid_column_9
			// 
			this.Grid_column_9.HeaderText = "Discount 3 Days";
			this.Grid_column_9.Name = "Grid_column_9";
			this.Grid_column_9.Width = 45;
			// 
			// Grid_column_10
			// 
			this.Grid_column_10.HeaderText = "Discount 3 Percent";
			this.Grid_column_10.Name = "Grid_column_10";
			this.Grid_column_10.Width = 45;
			// 
			// Grid_column_11
			// 
			this.Grid_column_11.HeaderText = "Discount 3 Date";
			this.Grid_column_11.Name = "Grid_column_11";
			this.Grid_column_11.Width = 65;
			// 
			// Grid_column_12
			// 
			this.Grid_column_12.HeaderText = "Due Date";
			this.Grid_column_12.Name = "Grid_column_12";
			this.Grid_column_12.Width = 65;
			// 
			// Grid_column_13
			// 
			this.Grid_column_13.HeaderText = "Payment Type";
			this.Grid_column_13.Name = "Grid_column_13";
			this.Grid_column_13.Width = 65;
			// 
			// Grid_column_14
			// 
			this.Grid_column_14.HeaderText = "Bank";
			this.Grid_column_14.Name = "Grid_column_14";
			this.Grid_column_14.Width = 65;
			// 
			// Grid_column_15
			// 
			this.Grid_column_15.HeaderText = "Details";
			this.Grid_column_15.Name = "Grid_column_15";
			this.Grid_column_15.Width = 65;
			// 
			// Grid_column_16
			// 
			this.Grid_column_16.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.Grid_column_16.HeaderText = "Note";
			this.Grid_column_16.MinimumWidth = 64;
			this.Grid_column_16.Name = "Grid_column_16";
			// 
			// TVInvoiceOrCreditNoteInstalmentListFrame
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.Grid);
			this.Controls.Add(this.ListTranslator);
			this.Controls.Add(this.ActionList1);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "TVInvoiceOrCreditNoteInstalmentListFrame";
			this.Size = new System.Drawing.Size(767, 375);
			((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
			this.TablePopupMenu.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ListTranslator)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ActionList1)).EndInit();
			this.ResumeLayout(false);
		}
		
		/// <summary>
		/// Runs when NewAction's Execute event fires, which the New1 menu item triggers through
		/// ActionList1.
		/// </summary>
		void NewActionExecute(object Sender, System.EventArgs e)
		{
			if (mState != null)
			{
				mState.Create();
			}
		}
		void DeleteActionExecute(object Sender, System.EventArgs e)
		{
			if (mState != null)
			{
				mState.Delete();
			}
		}
		#region NestedGarbageCollectorCalls
		/// <summary>
		/// On explicit disposal the components container is released first, and the finally block
		/// still runs base disposal if that step throws.
		/// </summary>
		protected override void Dispose(bool disposing)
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
		#endregion //NestedGarbageCollectorCalls
	}
}
