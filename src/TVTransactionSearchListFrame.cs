/*
 * A WinForms user control that lays out a filter form (General and Note tabs) above a read-only,
 * full-row-select result grid, and forwards every button, menu and field event to an attached
 * state object. SetState attaches that state, and the getters hand out the grid, translator and
 * New/Delete actions to callers. Each of the four context menu items is bound through ActionList1
 * to an action whose Execute handler calls the matching state method. Every handler checks mState
 * for null first, so events raised before SetState, or after it is given null, do nothing.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using Burkovsky.Controls;
using Nomledger;
using VarCom10;

namespace VInvoiceOrCreditNoteTransaction
{
	public partial class TVTransactionSearchListFrame : VarCom10.ImageListUserControl, ICallbackFrame
	{
		public VarCom10.TVPanel Panel_Aligner;

		public VStateGrid Grid;
		/// <summary>
		/// Stays null until SetState runs; each event handler below skips its call while it is
		/// null.
		/// </summary>
		protected InvoiceOrCreditNoteTransactionSearchListState mState = null;

		public VarCom10.TVPanel VPanel1;

		public VarCom10.TVPageControl PageControl1;

		public TabPage GeneralTabSheet;

		public VarCom10.TVLabel FromTransactionDateLabel;

		public VarCom10.TVLabel UserLabel;

		public VarCom10.TVLabel FinanialYearLabel;

		public VarCom10.TVLabel ReferenceNumberLabel;

		public VarCom10.TVLabel StatusLabel;

		public VarCom10.TVLabel ToTranscationDateLabel;

		public VarCom10.TVLabel ToDocumentDateLabel;

		public VarCom10.TVLabel FromDocumentDateLabel;

		public VarCom10.TVLabel SequenceNumberLabel;

		public VarCom10.TVLabel PersonalAccountLabel;

		public VarCom10.TVLabel FromAmountLabel;

		public VarCom10.TVLabel JournalNumberLabel;

		public VarCom10.TVLabel TransactionTypeLabel;

		public VarCom10.TVLabel ToAmountLabel;

		public VarCom10.TVLabel OrderNumberLabel;

		public VarCom10.TVLabel CostcenterLabel;

		public VarCom10.TVLabel DescriptionLabel;

		public VarCom10.TVDateField FromTransactionDateDateField;

		public VarCom10.TVComboBox FinancialYearComboBox;

		public VarCom10.TVEdit ReferenceNumberEdit;

		public VarCom10.TVDateField ToTranscationDateDateField;

		public VarCom10.TVDateField ToDocumentDateDateField;

		public VarCom10.TVDateField FromDocumentDateDateField;

		public VarCom10.TVEdit SequenceNumberEdit;

		public VarCom10.TVComboBox UserComboBox;

		public VarCom10.TVComboBox StatusComboBox;

		public VarCom10.TVEdit JournalNumberEdit;

		public VarCom10.TVNumberField FromAmountNumberField;

		public VarCom10.TVComboBox TransactionTypeComboBox;

		public VarCom10.TVEditPanel PersonalAccountEdit;

		public VarCom10.TVNumberField ToAmountNumberField;

		public VarCom10.TVEdit OrderNumberEdit;

		public VarCom10.TVComboBox CostcenterComboBox;

		public VarCom10.TVEdit DescriptionEdit;

		public TabPage NoteTabSheet;

		public VarCom10.TVLabel NoteLabel;

		public VarCom10.TVMemo NoteMemo;

		public VarCom10.TVPanel StartStopVPanel;

		public Button StartButton;

		public Button StopButton;

		public VarCom10.TTntActionList ActionList1;

		public TTntAction NewAction;

		public TTntAction DeleteAction;

		public TTntAction DetailAction;

		public TTntAction ReverseAction;

		public ContextMenuStrip TablePopupMenu;

		public ToolStripMenuItem New1;

		public ToolStripMenuItem Detail1;

		public ToolStripMenuItem Delete1;

		public ToolStripMenuItem Cancel1;

        private VDataGridEditColumn Grid_column_0;
        private VDataGridEditColumn Grid_Personal_Account_Name;
        private VDataGridEditColumn Grid_column_1;
        private VDataGridEditColumn Grid_column_2;
        private VDataGridEditColumn Grid_sequencenumber;
        private VDataGridEditColumn Grid_ordernumber;
        private VDataGridEditColumn Grid_column_3;
        private VDataGridEditColumn Grid_column_4;
        private VDataGridEditColumn Grid_colDueDate;
        private VDataGridEditColumn Grid_column_5;
        private VDataGridEditColumn Grid_column_6;
        private VDataGridEditColumn Grid_colBatchNo;
        private VDataGridEditColumn Grid_column_7;
        private VDataGridEditColumn Grid_colBaseAmount;
        private VDataGridEditColumn Grid_column_13;
        private VDataGridEditColumn Grid_column_8;
        private VDataGridEditColumn Grid_column_9;
        private VDataGridEditColumn Grid_column_10;
        private VDataGridEditColumn Grid_column_11;
        private VDataGridEditColumn Grid_column_12;
        private VDataGridEditColumn Grid_column_ContraAccountCode;

        public TVTranslator ListTranslator;

		protected internal ImageList BaseImageListSmall;
	    private SharedImageList1 sharedImageList11;

		private IContainer components;

		public TVTransactionSearchListFrame()
		{
			// The flag is set only after InitializeComponent returns. If it throws, the finally
			// block disposes the partly built control and the exception still propagates, since
			// nothing catches it.
			bool initialized = false;
			try
			{
				InitializeComponent();
				initialized = true;
			}
			finally
			{
				if (!initialized)
				{
					base.Dispose(true);
				}
			}
		}

		public virtual void SetState(VarCom10.VState state)
		{
			// The cast throws InvalidCastException for any other VState subtype; a null argument
			// is accepted and switches all handlers off.
			mState = (InvoiceOrCreditNoteTransactionSearchListState)state;
		}

		public virtual VStateGrid GetGrid()
		{
			return Grid;
		}

		public virtual VarCom10.TVTranslator GetTranslator()
		{
			return ListTranslator;
		}

		public virtual TTntAction GetNewAction()
		{
			return NewAction;
		}

		public virtual TTntAction GetDeleteAction()
		{
			return DeleteAction;
		}

		/// <summary>
		/// The container owns the context menu, action list and image list created with it, so
		/// disposing it releases them together. The null check covers a control whose
		/// initialization never got as far as creating it.
		/// </summary>
		private void DisposeComponents()
		{
			if (components != null)
			{
				components.Dispose();
			}
		}

		/// <summary>
		/// Layout is suspended, and the grid, action list and translator are put in BeginInit,
		/// before any property is set; the matching ResumeLayout and EndInit calls at the end must
		/// stay in reverse step. The grid shows its 21 columns in the order of the array passed to
		/// AddRange.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager componentResourceManager = null;
			DataGridViewCellStyle alternatingCellStyle = null;
			components = new Container();
			alternatingCellStyle = new DataGridViewCellStyle();
            componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(TVTransactionSearchListFrame));
			Panel_Aligner = new VarCom10.TVPanel();
			Grid = new VStateGrid();
			TablePopupMenu = new ContextMenuStrip(components);
			New1 = new ToolStripMenuItem();
			Detail1 = new ToolStripMenuItem();
			Delete1 = new ToolStripMenuItem();
			Cancel1 = new ToolStripMenuItem();
			VPanel1 = new VarCom10.TVPanel();
			PageControl1 = new VarCom10.TVPageControl();
			GeneralTabSheet = new TabPage();
			FromTransactionDateLabel = new VarCom10.TVLabel();
			UserLabel = new VarCom10.TVLabel();
			FinanialYearLabel = new VarCom10.TVLabel();
			ReferenceNumberLabel = new VarCom10.TVLabel();
			StatusLabel = new VarCom10.TVLabel();
			ToTranscationDateLabel = new VarCom10.TVLabel();
			ToDocumentDateLabel = new VarCom10.TVLabel();
			FromDocumentDateLabel = new VarCom10.TVLabel();
			SequenceNumberLabel = new VarCom10.TVLabel();
			PersonalAccountLabel = new VarCom10.TVLabel();
			FromAmountLabel = new VarCom10.TVLabel();
			JournalNumberLabel = new VarCom10.TVLabel();
			TransactionTypeLabel = new VarCom10.TVLabel();
			ToAmountLabel = new VarCom10.TVLabel();
			OrderNumberLabel = new VarCom10.TVLabel();
			CostcenterLabel = new VarCom10.TVLabel();
			DescriptionLabel = new VarCom10.TVLabel();
			FromTransactionDateDateField = new VarCom10.TVDateField();
			FinancialYearComboBox = new VarCom10.TVComboBox();
			ReferenceNumberEdit = new VarCom10.TVEdit();
			ToTranscationDateDateField = new VarCom10.TVDateField();
			ToDocumentDateDateField = new VarCom10.TVDateField();
			FromDocumentDateDateField = new VarCom10.TVDateField();
			SequenceNumberEdit = new VarCom10.TVEdit();
			UserComboBox = new VarCom10.TVComboBox();
			StatusComboBox = new VarCom10.TVComboBox();
			JournalNumberEdit = new VarCom10.TVEdit();
			FromAmountNumberField = new VarCom10.TVNumberField();
			TransactionTypeComboBox = new VarCom10.TVComboBox();
			PersonalAccountEdit = new VarCom10.TVEditPanel();
			ToAmountNumberField = new VarCom10.TVNumberField();
			OrderNumberEdit = new VarCom10.TVEdit();
			CostcenterComboBox = new VarCom10.TVComboBox();
			DescriptionEdit = new VarCom10.TVEdit();
			NoteTabSheet = new TabPage();
			NoteLabel = new VarCom10.TVLabel();
			NoteMemo = new VarCom10.TVMemo();
			StartStopVPanel = new VarCom10.TVPanel();
			StartButton = new Button();
			StopButton = new Button();
			ActionList1 = new VarCom10.TTntActionList(components);
			NewAction = new TTntAction();
			DetailAction = new TTntAction();
			DeleteAction = new TTntAction();
			ReverseAction = new TTntAction();
            sharedImageList11 = new SharedImageList1(components);
            BaseImageListSmall = sharedImageList11.NewImageList(components, sharedImageList11.GetSharedImageLists().BaseImageListSmall);
			ListTranslator = new VarCom10.TVTranslator();
			Grid_column_0 = new VarCom10.VDataGridEditColumn();
			Grid_Personal_Account_Name = new VarCom10.VDataGridEditColumn();
			Grid_column_1 = new VarCom10.VDataGridEditColumn();
			Grid_column_2 = new VarCom10.VDataGridEditColumn();
			Grid_sequencenumber = new VarCom10.VDataGridEditColumn();
			Grid_ordernumber = new VarCom10.VDataGridEditColumn();
			Grid_column_3 = new VarCom10.VDataGridEditColumn();
			Grid_column_4 = new VarCom10.VDataGridEditColumn();
			Grid_colDueDate = new VarCom10.VDataGridEditColumn();
			Grid_column_5 = new VarCom10.VDataGridEditColumn();
			Grid_column_6 = new VarCom10.VDataGridEditColumn();
			Grid_colBatchNo = new VarCom10.VDataGridEditColumn();
			Grid_column_7 = new VarCom10.VDataGridEditColumn();
			Grid_colBaseAmount = new VarCom10.VDataGridEditColumn();
			Grid_column_13 = new VarCom10.VDataGridEditColumn();
			Grid_column_8 = new VarCom10.VDataGridEditColumn();
			Grid_column_9 = new VarCom10.VDataGridEditColumn();
			Grid_column_10 = new VarCom10.VDataGridEditColumn();
			Grid_column_11 = new VarCom10.VDataGridEditColumn();
			Grid_column_12 = new VarCom10.VDataGridEditColumn();
			Grid_column_ContraAccountCode = new VarCom10.VDataGridEditColumn();
			Panel_Aligner.SuspendLayout();
			Grid.BeginInit();
			TablePopupMenu.SuspendLayout();
			VPanel1.SuspendLayout();
			PageControl1.SuspendLayout();
			GeneralTabSheet.SuspendLayout();
			NoteTabSheet.SuspendLayout();
			StartStopVPanel.SuspendLayout();
			ActionList1.BeginInit();
			ListTranslator.BeginInit();
			SuspendLayout();
			ActionList1.SetAction(Panel_Aligner, null);
			Panel_Aligner.Controls.Add(Grid);
			Panel_Aligner.Controls.Add(VPanel1);
			Panel_Aligner.Dock = DockStyle.Fill;
			Panel_Aligner.Location = new Point(0, 0);
			Panel_Aligner.Name = "Panel_Aligner";
			Panel_Aligner.ShouldTranslate = true;
			Size size = new Size(721, 536);
			Panel_Aligner.Size = size;
			Panel_Aligner.TabIndex = 0;
			Panel_Aligner.Text = null;
			Grid.AdditionalExcelInfo = null;
			Grid.AdvanceOnEnter = true;
			alternatingCellStyle.BackColor = SystemColors.Info;
			alternatingCellStyle.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			Grid.AlternatingRowsDefaultCellStyle = alternatingCellStyle;
			Grid.BackgroundColor = SystemColors.Control;
			Grid.ColumnHeadersHeight = 32;
			Grid.ColumnHidden = (StringCollection)componentResourceManager.GetObject("Grid.ColumnHidden");
			Grid.ColumnHide = (StringCollection)componentResourceManager.GetObject("Grid.ColumnHide");
			DataGridViewColumn[] columns = new DataGridViewColumn[21];
			columns[0] = Grid_column_0;
			columns[1] = Grid_Personal_Account_Name;
			columns[2] = Grid_column_1;
			columns[3] = Grid_column_2;
			columns[4] = Grid_sequencenumber;
			columns[5] = Grid_ordernumber;
			columns[6] = Grid_column_3;
			columns[7] = Grid_column_4;
			columns[8] = Grid_colDueDate;
			columns[9] = Grid_column_5;
			columns[10] = Grid_column_6;
			columns[11] = Grid_colBatchNo;
			columns[12] = Grid_column_7;
			columns[13] = Grid_colBaseAmount;
			columns[14] = Grid_column_13;
			columns[15] = Grid_column_8;
			columns[16] = Grid_column_9;
			columns[17] = Grid_column_10;
			columns[18] = Grid_column_11;
			columns[19] = Grid_column_12;
			columns[20] = Grid_column_ContraAccountCode;
			Grid.Columns.AddRange(columns);
			Grid.ContextMenuStrip = TablePopupMenu;
			Grid.Dock = DockStyle.Fill;
			Grid.EditMode = DataGridViewEditMode.EditOnEnter;
			Grid.EditorMode = false;
			Grid.FixedCols = 0;
			Grid.GridImages = null;
			Point point = new Point(0, 299);
			Grid.Location = point;
			Grid.Name = "Grid";
			Grid.ReadOnly = true;
			Grid.RowsCount = 1;
			Grid.RowTemplate.DefaultCellStyle.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			Grid.RowTemplate.Height = 21;
			Grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			Grid.ShowMaxMinDate = false;
			Grid.ShowZero = false;
			size = new Size(721, 237);
			Grid.Size = size;
			Grid.TabIndex = 1;
			Grid.Tag = "6300";
			Grid.VFixedColumns = 0;
			Grid.VRowSelection = true;
			ToolStripItem[] popupMenuItems = new ToolStripItem[4];
			popupMenuItems[0] = New1;
			popupMenuItems[1] = Detail1;
			popupMenuItems[2] = Delete1;
			popupMenuItems[3] = Cancel1;
			TablePopupMenu.Items.AddRange(popupMenuItems);
			TablePopupMenu.Name = "TablePopupMenu";
			size = new Size(111, 92);
			TablePopupMenu.Size = size;
			ActionList1.SetAction(New1, NewAction);
			Color white = Color.White;
			New1.ImageTransparentColor = white;
			New1.Name = "New1";
			size = new Size(110, 22);
			New1.Size = size;
			New1.Text = "New";
			ActionList1.SetAction(Detail1, DetailAction);
			white = Color.White;
			Detail1.ImageTransparentColor = white;
			Detail1.Name = "Detail1";
			size = new Size(110, 22);
			Detail1.Size = size;
			Detail1.Text = "Detail";
			ActionList1.SetAction(Delete1, DeleteAction);
			white = Color.White;
			Delete1.ImageTransparentColor = white;
			Delete1.Name = "Delete1";
			size = new Size(110, 22);
			Delete1.Size = size;
			Delete1.Text = "Delete";
			ActionList1.SetAction(Cancel1, ReverseAction);
			white = Color.White;
			Cancel1.ImageTransparentColor = white;
			Cancel1.Name = "Cancel1";
			size = new Size(110, 22);
			Cancel1.Size = size;
			Cancel1.Text = "Cancel";
			ActionList1.SetAction(VPanel1, null);
			VPanel1.Controls.Add(PageControl1);
			VPanel1.Controls.Add(StartStopVPanel);
			VPanel1.Dock = DockStyle.Top;
			point = new Point(0, 0);
			VPanel1.Location = point;
			VPanel1.Name = "VPanel1";
			VPanel1.ShouldTranslate = true;
			size = new Size(721, 299);
			VPanel1.Size = size;
			VPanel1.TabIndex = 0;
			VPanel1.Text = null;
			PageControl1.ActivePage = GeneralTabSheet;
			PageControl1.ActivePageIndex = 0;
			PageControl1.Controls.Add(GeneralTabSheet);
			PageControl1.Controls.Add(NoteTabSheet);
			PageControl1.Dock = DockStyle.Fill;
			PageControl1.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			PageControl1.ForeColor = SystemColors.ControlText;
			PageControl1.ImageList = BaseImageListSmall;
			point = new Point(0, 0);
			PageControl1.Location = point;
			PageControl1.Name = "PageControl1";
			PageControl1.SelectedIndex = 0;
			size = new Size(622, 299);
			PageControl1.Size = size;
			PageControl1.TabIndex = 0;
			ActionList1.SetAction(GeneralTabSheet, null);
			GeneralTabSheet.Controls.Add(FromTransactionDateLabel);
			GeneralTabSheet.Controls.Add(UserLabel);
			GeneralTabSheet.Controls.Add(FinanialYearLabel);
			GeneralTabSheet.Controls.Add(ReferenceNumberLabel);
			GeneralTabSheet.Controls.Add(StatusLabel);
			GeneralTabSheet.Controls.Add(ToTranscationDateLabel);
			GeneralTabSheet.Controls.Add(ToDocumentDateLabel);
			GeneralTabSheet.Controls.Add(FromDocumentDateLabel);
			GeneralTabSheet.Controls.Add(SequenceNumberLabel);
			GeneralTabSheet.Controls.Add(PersonalAccountLabel);
			GeneralTabSheet.Controls.Add(FromAmountLabel);
			GeneralTabSheet.Controls.Add(JournalNumberLabel);
			GeneralTabSheet.Controls.Add(TransactionTypeLabel);
			GeneralTabSheet.Controls.Add(ToAmountLabel);
			GeneralTabSheet.Controls.Add(OrderNumberLabel);
			GeneralTabSheet.Controls.Add(CostcenterLabel);
			GeneralTabSheet.Controls.Add(DescriptionLabel);
			GeneralTabSheet.Controls.Add(FromTransactionDateDateField);
			GeneralTabSheet.Controls.Add(FinancialYearComboBox);
			GeneralTabSheet.Controls.Add(ReferenceNumberEdit);
			GeneralTabSheet.Controls.Add(ToTranscationDateDateField);
			GeneralTabSheet.Controls.Add(ToDocumentDateDateField);
			GeneralTabSheet.Controls.Add(FromDocumentDateDateField);
			GeneralTabSheet.Controls.Add(SequenceNumberEdit);
			GeneralTabSheet.Controls.Add(UserComboBox);
			GeneralTabSheet.Controls.Add(StatusComboBox);
			GeneralTabSheet.Controls.Add(JournalNumberEdit);
			GeneralTabSheet.Controls.Add(FromAmountNumberField);
			GeneralTabSheet.Controls.Add(TransactionTypeComboBox);
			GeneralTabSheet.Controls.Add(PersonalAccountEdit);
			GeneralTabSheet.Controls.Add(ToAmountNumberField);
			GeneralTabSheet.Controls.Add(OrderNumberEdit);
			GeneralTabSheet.Controls.Add(CostcenterComboBox);
			GeneralTabSheet.Controls.Add(DescriptionEdit);
			GeneralTabSheet.ImageIndex = 13;
			point = new Point(4, 23);
			GeneralTabSheet.Location = point;
			GeneralTabSheet.Name = "GeneralTabSheet";
			size = new Size(614, 272);
			GeneralTabSheet.Size = size;
			GeneralTabSheet.TabIndex = 0;
			GeneralTabSheet.Text = "General";
			FromTransactionDateLabel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			FromTransactionDateLabel.AutoTruncate = true;
			FromTransactionDateLabel.CheckBox = null;
			FromTransactionDateLabel.FocusControl = null;
			FromTransactionDateLabel.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			point = new Point(99, 60);
			FromTransactionDateLabel.Location = point;
			Padding padding = new Padding(0);
			FromTransactionDateLabel.Margin = padding;
			FromTransactionDateLabel.Name = "FromTransactionDateLabel";
			size = new Size(119, 13);
			FromTransactionDateLabel.Size = size;
			FromTransactionDateLabel.TabIndex = 0;
			FromTransactionDateLabel.Tag = "6202";
			FromTransactionDateLabel.Text = "From Transaction Date";
			FromTransactionDateLabel.TextAlign = ContentAlignment.MiddleRight;
			UserLabel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			UserLabel.AutoTruncate = true;
			UserLabel.CheckBox = null;
			UserLabel.FocusControl = null;
			UserLabel.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			point = new Point(186, 14);
			UserLabel.Location = point;
			padding = new Padding(0);
			UserLabel.Margin = padding;
			UserLabel.Name = "UserLabel";
			size = new Size(32, 13);
			UserLabel.Size = size;
			UserLabel.TabIndex = 1;
			UserLabel.Tag = "6201";
			UserLabel.Text = "User";
			UserLabel.TextAlign = ContentAlignment.MiddleRight;
			FinanialYearLabel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			FinanialYearLabel.AutoTruncate = true;
			FinanialYearLabel.CheckBox = null;
			FinanialYearLabel.FocusControl = null;
			FinanialYearLabel.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			point = new Point(142, 106);
			FinanialYearLabel.Location = point;
			padding = new Padding(0);
			FinanialYearLabel.Margin = padding;
			FinanialYearLabel.Name = "FinanialYearLabel";
			size = new Size(76, 13);
			FinanialYearLabel.Size = size;
			FinanialYearLabel.TabIndex = 2;
			FinanialYearLabel.Tag = "6204";
			FinanialYearLabel.Text = "Financial Year";
			FinanialYearLabel.TextAlign = ContentAlignment.MiddleRight;
			ReferenceNumberLabel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			ReferenceNumberLabel.AutoTruncate = true;
			ReferenceNumberLabel.CheckBox = null;
			ReferenceNumberLabel.FocusControl = null;
			ReferenceNumberLabel.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			point = new Point(118, 127);
			ReferenceNumberLabel.Location = point;
			padding = new Padding(0);
			ReferenceNumberLabel.Margin = padding;
			ReferenceNumberLabel.Name = "ReferenceNumberLabel";
			size = new Size(100, 13);
			ReferenceNumberLabel.Size = size;
			ReferenceNumberLabel.TabIndex = 3;
			ReferenceNumberLabel.Tag = "6205";
			ReferenceNumberLabel.Text = "Reference Number";
			ReferenceNumberLabel.TextAlign = ContentAlignment.MiddleRight;
			StatusLabel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			StatusLabel.AutoTruncate = true;
			StatusLabel.CheckBox = null;
			StatusLabel.FocusControl = null;
			StatusLabel.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			point = new Point(177, 175);
			StatusLabel.Location = point;
			padding = new Padding(0);
			StatusLabel.Margin = padding;
			StatusLabel.Name = "StatusLabel";
			size = new Size(41, 13);
			StatusLabel.Size = size;
			StatusLabel.TabIndex = 4;
			StatusLabel.Tag = "6206";
			StatusLabel.Text = "Status";
			StatusLabel.TextAlign = ContentAlignment.MiddleRight;
			ToTranscationDateLabel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			ToTranscationDateLabel.AutoTruncate = true;
			ToTranscationDateLabel.CheckBox = null;
			ToTranscationDateLabel.FocusControl = null;
			ToTranscationDateLabel.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			point = new Point(359, 60);
			ToTranscationDateLabel.Location = point;
			padding = new Padding(0);
			ToTranscationDateLabel.Margin = padding;
			ToTranscationDateLabel.Name = "ToTranscationDateLabel";
			size = new Size(107, 13);
			ToTranscationDateLabel.Size = size;
			ToTranscationDateLabel.TabIndex = 5;
			ToTranscationDateLabel.Tag = "6208";
			ToTranscationDateLabel.Text = "To Transcation Date";
			ToTranscationDateLabel.TextAlign = ContentAlignment.MiddleRight;
			ToDocumentDateLabel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			ToDocumentDateLabel.AutoTruncate = true;
			ToDocumentDateLabel.CheckBox = null;
			ToDocumentDateLabel.FocusControl = null;
			ToDocumentDateLabel.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			point = new Point(367, 83);
			ToDocumentDateLabel.Location = point;
			padding = new Padding(0);
			ToDocumentDateLabel.Margin = padding;
			ToDocumentDateLabel.Name = "ToDocumentDateLabel";
			size = new Size(99, 13);
			ToDocumentDateLabel.Size = size;
			ToDocumentDateLabel.TabIndex = 6;
			ToDocumentDateLabel.Tag = "6209";
			ToDocumentDateLabel.Text = "To Document Date";
			ToDocumentDateLabel.TextAlign = ContentAlignment.MiddleRight;
			FromDocumentDateLabel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			FromDocumentDateLabel.AutoTruncate = true;
			FromDocumentDateLabel.CheckBox = null;
			FromDocumentDateLabel.FocusControl = null;
			FromDocumentDateLabel.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			point = new Point(107, 83);
			FromDocumentDateLabel.Location = point;
			padding = new Padding(0);
			FromDocumentDateLabel.Margin = padding;
			FromDocumentDateLabel.Name = "FromDocumentDateLabel";
			size = new Size(111, 13);
			FromDocumentDateLabel.Size = size;
			FromDocumentDateLabel.TabIndex = 7;
			FromDocumentDateLabel.Tag = "6203";
			FromDocumentDateLabel.Text = "From Document Date";
			FromDocumentDateLabel.TextAlign = ContentAlignment.MiddleRight;
			SequenceNumberLabel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			SequenceNumberLabel.AutoTruncate = true;
			SequenceNumberLabel.CheckBox = null;
			SequenceNumberLabel.FocusControl = null;
			SequenceNumberLabel.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			point = new Point(369, 129);
			SequenceNumberLabel.Location = point;
			padding = new Padding(0);
			SequenceNumberLabel.Margin = padding;
			SequenceNumberLabel.Name = "SequenceNumberLabel";
			size = new Size(97, 13);
			SequenceNumberLabel.Size = size;
			SequenceNumberLabel.TabIndex = 8;
			SequenceNumberLabel.Tag = "6210";
			SequenceNumberLabel.Text = "Sequence Number";
			SequenceNumberLabel.TextAlign = ContentAlignment.MiddleRight;
			PersonalAccountLabel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			PersonalAccountLabel.AutoTruncate = true;
			PersonalAccountLabel.CheckBox = null;
			PersonalAccountLabel.FocusControl = null;
			PersonalAccountLabel.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			point = new Point(125, 37);
			PersonalAccountLabel.Location = point;
			padding = new Padding(0);
			PersonalAccountLabel.Margin = padding;
			PersonalAccountLabel.Name = "PersonalAccountLabel";
			size = new Size(93, 13);
			PersonalAccountLabel.Size = size;
			PersonalAccountLabel.TabIndex = 9;
			PersonalAccountLabel.Text = "Personal Account";
			PersonalAccountLabel.TextAlign = ContentAlignment.MiddleRight;
			FromAmountLabel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			FromAmountLabel.AutoTruncate = true;
			FromAmountLabel.CheckBox = null;
			FromAmountLabel.FocusControl = null;
			FromAmountLabel.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			point = new Point(144, 198);
			FromAmountLabel.Location = point;
			padding = new Padding(0);
			FromAmountLabel.Margin = padding;
			FromAmountLabel.Name = "FromAmountLabel";
			size = new Size(74, 13);
			FromAmountLabel.Size = size;
			FromAmountLabel.TabIndex = 10;
			FromAmountLabel.Text = "From Amount";
			FromAmountLabel.TextAlign = ContentAlignment.MiddleRight;
			JournalNumberLabel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			JournalNumberLabel.AutoTruncate = true;
			JournalNumberLabel.CheckBox = null;
			JournalNumberLabel.FocusControl = null;
			JournalNumberLabel.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			point = new Point(381, 152);
			JournalNumberLabel.Location = point;
			padding = new Padding(0);
			JournalNumberLabel.Margin = padding;
			JournalNumberLabel.Name = "JournalNumberLabel";
			size = new Size(85, 13);
			JournalNumberLabel.Size = size;
			JournalNumberLabel.TabIndex = 11;
			JournalNumberLabel.Text = "Journal Number";
			JournalNumberLabel.TextAlign = ContentAlignment.MiddleRight;
			TransactionTypeLabel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			TransactionTypeLabel.AutoTruncate = true;
			TransactionTypeLabel.CheckBox = null;
			TransactionTypeLabel.FocusControl = null;
			TransactionTypeLabel.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			point = new Point(373, 37);
			TransactionTypeLabel.Location = point;
			padding = new Padding(0);
			TransactionTypeLabel.Margin = padding;
			TransactionTypeLabel.Name = "TransactionTypeLabel";
			size = new Size(93, 13);
			TransactionTypeLabel.Size = size;
			TransactionTypeLabel.TabIndex = 12;
			TransactionTypeLabel.Text = "Transaction Type";
			TransactionTypeLabel.TextAlign = ContentAlignment.MiddleRight;
			ToAmountLabel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			ToAmountLabel.AutoTruncate = true;
			ToAmountLabel.CheckBox = null;
			ToAmountLabel.FocusControl = null;
			ToAmountLabel.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			point = new Point(404, 198);
			ToAmountLabel.Location = point;
			padding = new Padding(0);
			ToAmountLabel.Margin = padding;
			ToAmountLabel.Name = "ToAmountLabel";
			size = new Size(62, 13);
			ToAmountLabel.Size = size;
			ToAmountLabel.TabIndex = 13;
			ToAmountLabel.Text = "To Amount";
			ToAmountLabel.TextAlign = ContentAlignment.MiddleRight;
			OrderNumberLabel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			OrderNumberLabel.AutoTruncate = true;
			OrderNumberLabel.CheckBox = null;
			OrderNumberLabel.FocusControl = null;
			OrderNumberLabel.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			point = new Point(140, 152);
			OrderNumberLabel.Location = point;
			padding = new Padding(0);
			OrderNumberLabel.Margin = padding;
			OrderNumberLabel.Name = "OrderNumberLabel";
			size = new Size(78, 13);
			OrderNumberLabel.Size = size;
			OrderNumberLabel.TabIndex = 14;
			OrderNumberLabel.Text = "Order Number";
			OrderNumberLabel.TextAlign = ContentAlignment.MiddleRight;
			CostcenterLabel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			CostcenterLabel.AutoTruncate = true;
			CostcenterLabel.CheckBox = null;
			CostcenterLabel.FocusControl = null;
			CostcenterLabel.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			point = new Point(155, 221);
			CostcenterLabel.Location = point;
			padding = new Padding(0);
			CostcenterLabel.Margin = padding;
			CostcenterLabel.Name = "CostcenterLabel";
			size = new Size(63, 13);
			CostcenterLabel.Size = size;
			CostcenterLabel.TabIndex = 15;
			CostcenterLabel.Text = "Costcenter";
			CostcenterLabel.TextAlign = ContentAlignment.MiddleRight;
			DescriptionLabel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			DescriptionLabel.AutoTruncate = true;
			DescriptionLabel.CheckBox = null;
			DescriptionLabel.FocusControl = null;
			DescriptionLabel.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			point = new Point(155, 244);
			DescriptionLabel.Location = point;
			padding = new Padding(0);
			DescriptionLabel.Margin = padding;
			DescriptionLabel.Name = "DescriptionLabel";
			size = new Size(63, 13);
			DescriptionLabel.Size = size;
			DescriptionLabel.TabIndex = 16;
			DescriptionLabel.Text = "Description";
			DescriptionLabel.TextAlign = ContentAlignment.MiddleRight;
			point = new Point(222, 56);
			FromTransactionDateDateField.Location = point;
			FromTransactionDateDateField.Name = "FromTransactionDateDateField";
			FromTransactionDateDateField.Required = false;
			Color activeCaption = SystemColors.ActiveCaption;
			FromTransactionDateDateField.RequiredColor = activeCaption;
			size = new Size(97, 21);
			FromTransactionDateDateField.Size = size;
			FromTransactionDateDateField.TabIndex = 3;
			Color additionalColor = SystemColors.Info;
			FinancialYearComboBox.AdditionalColor = additionalColor;
			FinancialYearComboBox.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
			FinancialYearComboBox.AutoCompleteSource = AutoCompleteSource.ListItems;
			FinancialYearComboBox.Delimiter = '|';
			FinancialYearComboBox.DropDownColumns = 1;
			FinancialYearComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			FinancialYearComboBox.ItemHeight = 13;
			FinancialYearComboBox.ItemIndex = -1;
			FinancialYearComboBox.LicenseCode = null;
			point = new Point(222, 102);
			FinancialYearComboBox.Location = point;
			FinancialYearComboBox.Name = "FinancialYearComboBox";
			FinancialYearComboBox.Required = false;
			activeCaption = SystemColors.ActiveCaption;
			FinancialYearComboBox.RequiredColor = activeCaption;
			size = new Size(97, 21);
			FinancialYearComboBox.Size = size;
			FinancialYearComboBox.TabIndex = 7;
			FinancialYearComboBox.VItems = null;
			point = new Point(222, 125);
			ReferenceNumberEdit.Location = point;
			ReferenceNumberEdit.Name = "ReferenceNumberEdit";
			ReferenceNumberEdit.Required = false;
			activeCaption = SystemColors.ActiveCaption;
			ReferenceNumberEdit.RequiredColor = activeCaption;
			size = new Size(97, 21);
			ReferenceNumberEdit.Size = size;
			ReferenceNumberEdit.TabIndex = 8;
			ReferenceNumberEdit.Leave += ReferenceNumberEditExit;
			point = new Point(468, 56);
			ToTranscationDateDateField.Location = point;
			ToTranscationDateDateField.Name = "ToTranscationDateDateField";
			ToTranscationDateDateField.Required = false;
			activeCaption = SystemColors.ActiveCaption;
			ToTranscationDateDateField.RequiredColor = activeCaption;
			size = new Size(97, 21);
			ToTranscationDateDateField.Size = size;
			ToTranscationDateDateField.TabIndex = 4;
			point = new Point(468, 79);
			ToDocumentDateDateField.Location = point;
			ToDocumentDateDateField.Name = "ToDocumentDateDateField";
			ToDocumentDateDateField.Required = false;
			activeCaption = SystemColors.ActiveCaption;
			ToDocumentDateDateField.RequiredColor = activeCaption;
			size = new Size(97, 21);
			ToDocumentDateDateField.Size = size;
			ToDocumentDateDateField.TabIndex = 6;
			point = new Point(222, 79);
			FromDocumentDateDateField.Location = point;
			FromDocumentDateDateField.Name = "FromDocumentDateDateField";
			FromDocumentDateDateField.Required = false;
			activeCaption = SystemColors.ActiveCaption;
			FromDocumentDateDateField.RequiredColor = activeCaption;
			size = new Size(97, 21);
			FromDocumentDateDateField.Size = size;
			FromDocumentDateDateField.TabIndex = 5;
			point = new Point(468, 125);
			SequenceNumberEdit.Location = point;
			SequenceNumberEdit.Name = "SequenceNumberEdit";
			SequenceNumberEdit.Required = false;
			activeCaption = SystemColors.ActiveCaption;
			SequenceNumberEdit.RequiredColor = activeCaption;
			size = new Size(97, 21);
			SequenceNumberEdit.Size = size;
			SequenceNumberEdit.TabIndex = 9;
			additionalColor = SystemColors.Info;
			UserComboBox.AdditionalColor = additionalColor;
			UserComboBox.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
			UserComboBox.AutoCompleteSource = AutoCompleteSource.ListItems;
			UserComboBox.Delimiter = '|';
			UserComboBox.DropDownColumns = 1;
			UserComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			UserComboBox.ItemHeight = 13;
			UserComboBox.ItemIndex = -1;
			UserComboBox.LicenseCode = null;
			point = new Point(222, 10);
			UserComboBox.Location = point;
			UserComboBox.Name = "UserComboBox";
			UserComboBox.Required = false;
			activeCaption = SystemColors.ActiveCaption;
			UserComboBox.RequiredColor = activeCaption;
			size = new Size(97, 21);
			UserComboBox.Size = size;
			UserComboBox.TabIndex = 0;
			UserComboBox.Tag = "6202";
			UserComboBox.VItems = null;
			additionalColor = SystemColors.Info;
			StatusComboBox.AdditionalColor = additionalColor;
			StatusComboBox.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
			StatusComboBox.AutoCompleteSource = AutoCompleteSource.ListItems;
			StatusComboBox.Delimiter = '|';
			StatusComboBox.DropDownColumns = 1;
			StatusComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			StatusComboBox.ItemHeight = 13;
			StatusComboBox.ItemIndex = -1;
			StatusComboBox.LicenseCode = null;
			point = new Point(222, 171);
			StatusComboBox.Location = point;
			StatusComboBox.Name = "StatusComboBox";
			StatusComboBox.Required = false;
			activeCaption = SystemColors.ActiveCaption;
			StatusComboBox.RequiredColor = activeCaption;
			size = new Size(97, 21);
			StatusComboBox.Size = size;
			StatusComboBox.TabIndex = 11;
			StatusComboBox.VItems = null;
			point = new Point(468, 148);
			JournalNumberEdit.Location = point;
			JournalNumberEdit.Name = "JournalNumberEdit";
			JournalNumberEdit.Required = false;
			activeCaption = SystemColors.ActiveCaption;
			JournalNumberEdit.RequiredColor = activeCaption;
			size = new Size(97, 21);
			JournalNumberEdit.Size = size;
			JournalNumberEdit.TabIndex = 12;
			FromAmountNumberField.DecimalPlaces = 2;
			FromAmountNumberField.EmptyValueAllowed = false;
			FromAmountNumberField.IntegerOnly = false;
			point = new Point(222, 194);
			FromAmountNumberField.Location = point;
			FromAmountNumberField.MinDigits = 0;
			FromAmountNumberField.Name = "FromAmountNumberField";
			FromAmountNumberField.Required = false;
			activeCaption = SystemColors.ActiveCaption;
			FromAmountNumberField.RequiredColor = activeCaption;
			FromAmountNumberField.ShowThousandSeparator = true;
			FromAmountNumberField.ShowZero = true;
			size = new Size(97, 21);
			FromAmountNumberField.Size = size;
			FromAmountNumberField.TabIndex = 13;
			FromAmountNumberField.TextAlign = HorizontalAlignment.Right;
			additionalColor = SystemColors.Info;
			TransactionTypeComboBox.AdditionalColor = additionalColor;
			TransactionTypeComboBox.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
			TransactionTypeComboBox.AutoCompleteSource = AutoCompleteSource.ListItems;
			TransactionTypeComboBox.Delimiter = '|';
			TransactionTypeComboBox.DropDownColumns = 1;
			TransactionTypeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			TransactionTypeComboBox.ItemHeight = 13;
			TransactionTypeComboBox.ItemIndex = -1;
			TransactionTypeComboBox.LicenseCode = null;
			point = new Point(468, 33);
			TransactionTypeComboBox.Location = point;
			TransactionTypeComboBox.Name = "TransactionTypeComboBox";
			TransactionTypeComboBox.Required = false;
			activeCaption = SystemColors.ActiveCaption;
			TransactionTypeComboBox.RequiredColor = activeCaption;
			size = new Size(97, 21);
			TransactionTypeComboBox.Size = size;
			TransactionTypeComboBox.TabIndex = 2;
			TransactionTypeComboBox.VItems = null;
			PersonalAccountEdit.Bitmap = null;
			PersonalAccountEdit.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			point = new Point(222, 33);
			PersonalAccountEdit.Location = point;
			PersonalAccountEdit.MaxLength = 32767;
			PersonalAccountEdit.Name = "PersonalAccountEdit";
			PersonalAccountEdit.Required = false;
			activeCaption = SystemColors.ActiveCaption;
			PersonalAccountEdit.RequiredColor = activeCaption;
			size = new Size(97, 21);
			PersonalAccountEdit.Size = size;
			PersonalAccountEdit.TabIndex = 1;
			PersonalAccountEdit.OnPanelExit += PersonalAccountEditPanelExit;
			PersonalAccountEdit.OnButtonClick += PersonalAccountEditButtonClick;
			ToAmountNumberField.DecimalPlaces = 2;
			ToAmountNumberField.EmptyValueAllowed = false;
			ToAmountNumberField.IntegerOnly = false;
			point = new Point(468, 194);
			ToAmountNumberField.Location = point;
			ToAmountNumberField.MinDigits = 0;
			ToAmountNumberField.Name = "ToAmountNumberField";
			ToAmountNumberField.Required = false;
			activeCaption = SystemColors.ActiveCaption;
			ToAmountNumberField.RequiredColor = activeCaption;
			ToAmountNumberField.ShowThousandSeparator = true;
			ToAmountNumberField.ShowZero = true;
			size = new Size(97, 21);
			ToAmountNumberField.Size = size;
			ToAmountNumberField.TabIndex = 14;
			ToAmountNumberField.TextAlign = HorizontalAlignment.Right;
			point = new Point(222, 148);
			OrderNumberEdit.Location = point;
			OrderNumberEdit.Name = "OrderNumberEdit";
			OrderNumberEdit.Required = false;
			activeCaption = SystemColors.ActiveCaption;
			OrderNumberEdit.RequiredColor = activeCaption;
			size = new Size(97, 21);
			OrderNumberEdit.Size = size;
			OrderNumberEdit.TabIndex = 10;
			additionalColor = SystemColors.Info;
			CostcenterComboBox.AdditionalColor = additionalColor;
			CostcenterComboBox.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
			CostcenterComboBox.AutoCompleteSource = AutoCompleteSource.ListItems;
			CostcenterComboBox.Delimiter = '|';
			CostcenterComboBox.DropDownColumns = 1;
			CostcenterComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			CostcenterComboBox.ItemHeight = 13;
			CostcenterComboBox.ItemIndex = -1;
			CostcenterComboBox.LicenseCode = null;
			point = new Point(222, 217);
			CostcenterComboBox.Location = point;
			CostcenterComboBox.Name = "CostcenterComboBox";
			CostcenterComboBox.Required = false;
			activeCaption = SystemColors.ActiveCaption;
			CostcenterComboBox.RequiredColor = activeCaption;
			size = new Size(97, 21);
			CostcenterComboBox.Size = size;
			CostcenterComboBox.TabIndex = 15;
			CostcenterComboBox.VItems = null;
			point = new Point(222, 240);
			DescriptionEdit.Location = point;
			DescriptionEdit.Name = "DescriptionEdit";
			DescriptionEdit.Required = false;
			activeCaption = SystemColors.ActiveCaption;
			DescriptionEdit.RequiredColor = activeCaption;
			size = new Size(345, 21);
			DescriptionEdit.Size = size;
			DescriptionEdit.TabIndex = 16;
			ActionList1.SetAction(NoteTabSheet, null);
			NoteTabSheet.Controls.Add(NoteLabel);
			NoteTabSheet.Controls.Add(NoteMemo);
			NoteTabSheet.ImageIndex = 13;
			point = new Point(4, 23);
			NoteTabSheet.Location = point;
			NoteTabSheet.Name = "NoteTabSheet";
			size = new Size(614, 272);
			NoteTabSheet.Size = size;
			NoteTabSheet.TabIndex = 1;
			NoteTabSheet.Text = "Note";
			NoteLabel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			NoteLabel.AutoTruncate = true;
			NoteLabel.CheckBox = null;
			NoteLabel.FocusControl = null;
			NoteLabel.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			point = new Point(103, 10);
			NoteLabel.Location = point;
			padding = new Padding(0);
			NoteLabel.Margin = padding;
			NoteLabel.Name = "NoteLabel";
			size = new Size(33, 13);
			NoteLabel.Size = size;
			NoteLabel.TabIndex = 0;
			NoteLabel.Tag = "6207";
			NoteLabel.Text = "Note";
			NoteLabel.TextAlign = ContentAlignment.MiddleRight;
			point = new Point(136, 10);
			NoteMemo.Location = point;
			NoteMemo.MaxLines = -1;
			NoteMemo.Multiline = true;
			NoteMemo.Name = "NoteMemo";
			NoteMemo.Required = false;
			activeCaption = SystemColors.ActiveCaption;
			NoteMemo.RequiredColor = activeCaption;
			size = new Size(343, 89);
			NoteMemo.Size = size;
			NoteMemo.TabIndex = 0;
			NoteMemo.WordWrap = false;
			ActionList1.SetAction(StartStopVPanel, null);
			StartStopVPanel.Controls.Add(StartButton);
			StartStopVPanel.Controls.Add(StopButton);
			StartStopVPanel.Dock = DockStyle.Right;
			point = new Point(622, 0);
			StartStopVPanel.Location = point;
			StartStopVPanel.Name = "StartStopVPanel";
			StartStopVPanel.ShouldTranslate = true;
			size = new Size(99, 299);
			StartStopVPanel.Size = size;
			StartStopVPanel.TabIndex = 1;
			StartStopVPanel.Text = null;
			StartStopVPanel.Visible = false;
			ActionList1.SetAction(StartButton, null);
			point = new Point(13, 25);
			StartButton.Location = point;
			StartButton.Name = "StartButton";
			size = new Size(75, 25);
			StartButton.Size = size;
			StartButton.TabIndex = 0;
			StartButton.Tag = "4160";
			StartButton.Text = "Start";
			StartButton.Click += StartButtonClick;
			ActionList1.SetAction(StopButton, null);
			point = new Point(13, 57);
			StopButton.Location = point;
			StopButton.Name = "StopButton";
			size = new Size(75, 25);
			StopButton.Size = size;
			StopButton.TabIndex = 1;
			StopButton.Tag = "4162";
			StopButton.Text = "Stop";
			StopButton.Click += StopButtonClick;
			ActionList1.ActionImages = null;
			ActionList1.Actions.Add(ReverseAction);
			ActionList1.Actions.Add(DeleteAction);
			ActionList1.Actions.Add(DetailAction);
			ActionList1.Actions.Add(NewAction);
			ActionList1.BackgroundImage = (Image)componentResourceManager.GetObject("ActionList1.BackgroundImage");
			ActionList1.BackgroundImageLayout = ImageLayout.Center;
			point = new Point(248, 72);
			ActionList1.Location = point;
			size = new Size(26, 26);
			ActionList1.MaximumSize = size;
			size = new Size(26, 26);
			ActionList1.MinimumSize = size;
			ActionList1.Name = "ActionList1";
			size = new Size(26, 26);
			ActionList1.Size = size;
			ActionList1.TabIndex = 1;
			ActionList1.Visible = false;
			NewAction.Category = "";
			NewAction.Checked = false;
			NewAction.ID = "NewAction";
			NewAction.ShortcutKeys = Keys.None;
			NewAction.Text = "New";
			NewAction.ToolTipText = "";
			NewAction.Execute += NewActionExecute;
			DetailAction.Category = "";
			DetailAction.Checked = false;
			DetailAction.ID = "DetailAction";
			DetailAction.ShortcutKeys = Keys.None;
			DetailAction.Text = "Detail";
			DetailAction.ToolTipText = "";
			DetailAction.Execute += DetailActionExecute;
			DeleteAction.Category = "";
			DeleteAction.Checked = false;
			DeleteAction.ID = "DeleteAction";
			DeleteAction.ShortcutKeys = Keys.None;
			DeleteAction.Text = "Delete";
			DeleteAction.ToolTipText = "";
			DeleteAction.Execute += DeleteActionExecute;
			ReverseAction.Category = "";
			ReverseAction.Checked = false;
			ReverseAction.ID = "ReverseAction";
			ReverseAction.ShortcutKeys = Keys.None;
			ReverseAction.Text = "Cancel";
			ReverseAction.ToolTipText = "";
			ReverseAction.Execute += ReverseActionExecute;
			ListTranslator.BackgroundImage = (Image)componentResourceManager.GetObject("ListTranslator.BackgroundImage");
			ListTranslator.BackgroundImageLayout = ImageLayout.Center;
			ListTranslator.BorderStyle = BorderStyle.FixedSingle;
			ListTranslator.DifferentParent = null;
			point = new Point(536, 88);
			ListTranslator.Location = point;
			size = new Size(26, 26);
			ListTranslator.MaximumSize = size;
			size = new Size(26, 26);
			ListTranslator.MinimumSize = size;
			ListTranslator.Module = "InvoiceOrCreditNoteTransaction";
			ListTranslator.Name = "ListTranslator";
			ListTranslator.ParentControl = this;
			size = new Size(26, 26);
			ListTranslator.Size = size;
			ListTranslator.TabIndex = 3;
			Grid_column_0.HeaderText = "Personal Account";
			Grid_column_0.Name = "Grid_column_0";
			Grid_column_0.ReadOnly = true;
			Grid_column_0.Width = 70;
			Grid_Personal_Account_Name.HeaderText = "Personal_Account_Name";
			Grid_Personal_Account_Name.Name = "Grid_Personal_Account_Name";
			Grid_Personal_Account_Name.ReadOnly = true;
			Grid_Personal_Account_Name.Width = 65;
			Grid_column_1.HeaderText = "Type";
			Grid_column_1.Name = "Grid_column_1";
			Grid_column_1.ReadOnly = true;
			Grid_column_1.Width = 60;
			Grid_column_2.HeaderText = "Reference Number";
			Grid_column_2.Name = "Grid_column_2";
			Grid_column_2.ReadOnly = true;
			Grid_column_2.Width = 60;
			Grid_sequencenumber.HeaderText = "Sequence Number";
			Grid_sequencenumber.Name = "Grid_sequencenumber";
			Grid_sequencenumber.ReadOnly = true;
			Grid_sequencenumber.Width = 60;
			Grid_ordernumber.HeaderText = "Order Number";
			Grid_ordernumber.Name = "Grid_ordernumber";
			Grid_ordernumber.ReadOnly = true;
			Grid_column_3.HeaderText = "Document Date";
			Grid_column_3.Name = "Grid_column_3";
			Grid_column_3.ReadOnly = true;
			Grid_column_3.Width = 65;
			Grid_column_4.HeaderText = "Transaction Date";
			Grid_column_4.Name = "Grid_column_4";
			Grid_column_4.ReadOnly = true;
			Grid_column_4.Width = 65;
			Grid_colDueDate.HeaderText = "Due date";
			Grid_colDueDate.Name = "Grid_colDueDate";
			Grid_colDueDate.ReadOnly = true;
			Grid_colDueDate.Width = 65;
			Grid_column_5.HeaderText = "Financial Year";
			Grid_column_5.Name = "Grid_column_5";
			Grid_column_5.ReadOnly = true;
			Grid_column_5.Width = 60;
			Grid_column_6.HeaderText = "Amount";
			Grid_column_6.Name = "Grid_column_6";
			Grid_column_6.ReadOnly = true;
			Grid_column_6.Width = 60;
			Grid_colBatchNo.HeaderText = "Currency";
			Grid_colBatchNo.Name = "Grid_colBatchNo";
			Grid_colBatchNo.ReadOnly = true;
			Grid_colBatchNo.Width = 30;
			Grid_column_7.HeaderText = "Base Amount";
			Grid_column_7.Name = "Grid_column_7";
			Grid_column_7.ReadOnly = true;
			Grid_column_7.Width = 60;
			Grid_colBaseAmount.HeaderText = "Note";
			Grid_colBaseAmount.Name = "Grid_colBaseAmount";
			Grid_colBaseAmount.ReadOnly = true;
			Grid_colBaseAmount.Width = 68;
			Grid_column_13.HeaderText = "Finished";
			Grid_column_13.Name = "Grid_column_13";
			Grid_column_13.ReadOnly = true;
			Grid_column_13.Width = 50;
			Grid_column_8.HeaderText = "Journalized";
			Grid_column_8.Name = "Grid_column_8";
			Grid_column_8.ReadOnly = true;
			Grid_column_8.Width = 50;
			Grid_column_9.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			Grid_column_9.HeaderText = "Cancelled";
			Grid_column_9.Name = "Grid_column_9";
			Grid_column_9.ReadOnly = true;
			Grid_column_9.MinimumWidth = 60;
			Grid_column_10.HeaderText = "Journal";
			Grid_column_10.Name = "Grid_column_10";
			Grid_column_10.ReadOnly = true;
			Grid_column_10.Width = 50;
			Grid_column_11.HeaderText = "User";
			Grid_column_11.Name = "Grid_column_11";
			Grid_column_11.ReadOnly = true;
			Grid_column_11.Width = 64;
			Grid_column_12.HeaderText = "Batch No";
			Grid_column_12.Width = 50;
			Grid_column_12.Name = "Grid_column_12";
			Grid_column_12.ReadOnly = true;
			Grid_column_ContraAccountCode.HeaderText = "Contra Account Code";
			Grid_column_ContraAccountCode.Width = 50;
			Grid_column_ContraAccountCode.Name = "Grid_column_ContraAccountCode";
			Grid_column_ContraAccountCode.ReadOnly = true;
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(Panel_Aligner);
			Controls.Add(ActionList1);
			Controls.Add(ListTranslator);
			Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			Name = "TVTransactionSearchListFrame";
			size = new Size(721, 536);
			Size = size;
			Panel_Aligner.ResumeLayout(false);
			Grid.EndInit();
			TablePopupMenu.ResumeLayout(false);
			VPanel1.ResumeLayout(false);
			PageControl1.ResumeLayout(false);
			GeneralTabSheet.ResumeLayout(false);
			GeneralTabSheet.PerformLayout();
			NoteTabSheet.ResumeLayout(false);
			NoteTabSheet.PerformLayout();
			StartStopVPanel.ResumeLayout(false);
			ActionList1.EndInit();
			ListTranslator.EndInit();
			ResumeLayout(false);
		}

		/// <summary>
		/// Bound to the menu item captioned Cancel, so that entry cancels through the state rather
		/// than reversing anything here.
		/// </summary>
		private void ReverseActionExecute(object Sender, EventArgs e)
		{
			if (mState != null)
			{
				mState.Cancel();
			}
		}

		/// <summary>
		/// Detail is carried out by moving the state forward with NEXT_STATE, not by opening
		/// anything in this control.
		/// </summary>
		private void DetailActionExecute(object Sender, EventArgs e)
		{
			if (mState != null)
			{
				mState.NextState(VarCom10.StateNavigation.NEXT_STATE);
			}
		}

		private void DeleteActionExecute(object Sender, EventArgs e)
		{
			if (mState != null)
			{
				mState.Delete();
			}
		}

		private void NewActionExecute(object Sender, EventArgs e)
		{
			if (mState != null)
			{
				mState.Create();
			}
		}

		private void StopButtonClick(object Sender, EventArgs e)
		{
			if (mState != null)
			{
				mState.StopCallback();
			}
		}

		/// <summary>
		/// StartStopVPanel is hidden at creation, so these buttons respond only once other code
		/// makes that panel visible.
		/// </summary>
		private void StartButtonClick(object Sender, EventArgs e)
		{
			if (mState != null)
			{
				mState.Reload();
			}
		}

		/// <summary>
		/// Leaving the account panel and clicking its button run the same search; this path passes
		/// false and the button path passes true.
		/// </summary>
		private void PersonalAccountEditPanelExit(object Sender)
		{
			if (mState != null)
			{
				mState.SearchInvoiceOrCreditNoteAccount(false);
			}
		}

		private void PersonalAccountEditButtonClick(object Sender)
		{
			if (mState != null)
			{
				mState.SearchInvoiceOrCreditNoteAccount(true);
			}
		}

		private void ReferenceNumberEditExit(object Sender, EventArgs e)
		{
			if (mState != null)
			{
				mState.ReferenceNumberEditExit();
			}
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			// With disposing true, the finally block makes sure the base class is disposed even if
			// disposing the components throws. The finalizer path (false) touches no managed
			// components.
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
