/*
 * Builds the whole detail page of an invoice or credit note in code and forwards its events to an
 * InvoiceOrCreditNoteTransactionDetailState. InitializeComponent creates every control and places
 * it with the small helpers Put, Row, Check, Jpk and Page on a grid of three columns and 22-pixel
 * rows. It then docks the tab control, splitter, sum panel and split panel, and hooks one handler
 * per event. Each handler calls the state only after SetState has supplied one. HookDataChange
 * also listens to every text, check and combo control, so that any focused edit made outside a
 * controller update enables saving.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using VarCom10;

namespace VInvoiceOrCreditNoteTransaction
{
	/// <summary>
	/// The detail page of an invoice or credit note: the header fields on the tab pages of
	/// PageControl1, the nominal-ledger split below them and the sums at the bottom.
	/// </summary>
	public partial class TVInvoiceOrCreditNoteTransactionDetailPanel : ImageListUserControl
	{
		/// <summary>
		/// Holds the action list created in InitializeComponent; Dispose releases it.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Stays null from construction until SetState is called. Every handler tests it before
		/// forwarding, and it is protected, so derived classes read the same state.
		/// </summary>
		protected InvoiceOrCreditNoteTransactionDetailState mState = null;

		// Three columns of a label and its field on the tab pages.
		private const int X1 = 6, X2 = 292, X3 = 578, FieldX = 94, FieldW = 184;

		public TVInvoiceOrCreditNoteTransactionDetailPanel()
		{
			// The handlers are hooked inside InitializeComponent while mState is still null, so
			// nothing reaches a state until SetState is called.
			InitializeComponent();
		}

		/// <summary>
		/// The handlers below do nothing until a state is set; null detaches the panel again.
		/// </summary>
		public void SetState(InvoiceOrCreditNoteTransactionDetailState state)
		{
			mState = state;
			// The amount panel gets the same state, null included, so attaching or detaching the
			// panel covers it too.
			VForeignAmountRateBaseAmountPanel1.SetState(state);
		}

		protected override void Dispose(bool disposing)
		{
			// components is created in InitializeComponent and is only disposed on the managed
			// path; base.Dispose then disposes the child controls.
			if (disposing && components != null) components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Converts a row index into a y coordinate: rows start 6 pixels down and are 22 apart, so
		/// R(0) is 6, R(3) is 72, and the payment-terms panel at R(7) - 6 sits at 154.
		/// </summary>
		private static int R(int row) => 6 + 22 * row;

		/// <summary>
		/// Positions the control, sets its width, adds it to parent and returns it with its own
		/// type. Callers can therefore chain .Text or .BorderStyle on the result.
		/// </summary>
		private static T Put<T>(Control parent, T control, int x, int y, int width, int height = 0) where T : Control
		{
			control.Location = new Point(x, y);
			control.Width = width;
			// A height of 0, the default, keeps the control's own height, which single-line edits
			// and combo boxes rely on.
			if (height > 0) control.Height = height;
			parent.Controls.Add(control);
			return control;
		}

		/// <summary>A label at x and its field beside it; a null label makes a plain caption.</summary>
		private static void Row(Control parent, TVLabel label, string text, Control field, int x, int y, int width = FieldW, int height = 0)
		{
			// A null label is replaced by a new TVLabel held in no field. It cannot be reached
			// later, and the naming loop at the end of InitializeComponent leaves it unnamed.
			label = label ?? new TVLabel();
			label.Text = text;
			label.FocusControl = field;
			label.AutoTruncate = true;
			// The caption sits 3 pixels lower than its field so the texts line up. It is FieldX -
			// 2 = 92 pixels wide, so it ends 2 pixels before the field.
			Put(parent, label, x, y + 3, FieldX - 2, 15);
			// The field starts FieldX to the right of the caption. In the X2 column it runs from
			// 292 + 94 = 386 to 386 + 184 = 570, leaving 8 pixels before X3 at 578.
			Put(parent, field, x + FieldX, y, width, height);
		}

		private static void Check(Control parent, CheckBox box, string text, int x, int y, int width = FieldW)
		{
			box.Text = text;
			// Check boxes get a fixed height of 21. Callers pass a column plus FieldX so the box
			// lines up under the fields rather than the captions.
			Put(parent, box, x, y, width, 21);
		}

		/// <summary>A JPK VAT flag: the check box and its label to the right of it.</summary>
		private void Jpk(CheckBox box, TVLabel label, string text, int x, int y)
		{
			// The box is 16 by 17 pixels. Its label starts 18 pixels to the right and 2 lower, 120
			// pixels wide, and label.CheckBox binds the label to that box.
			Put(JpkVatTabSheet, box, x, y, 16, 17);
			label.Text = text;
			label.CheckBox = box;
			Put(JpkVatTabSheet, label, x + 18, y + 2, 120, 15);
		}

		private static TabPage Page(TabPage page, string text)
		{
			page.Text = text;
			// AutoScroll lets the user reach fields placed beyond the visible height of the
			// 280-pixel page control.
			page.AutoScroll = true;
			page.UseVisualStyleBackColor = true;
			// Returned so a caller can add content in the same statement, as the address pages do.
			return page;
		}

		/// <summary>
		/// Order matters here. All controls exist before any layout; layout is suspended around the
		/// placement; HookDataChange runs only after every page is inside PageControl1, so it
		/// reaches all fields. The tax rate copies RateEdit's decimal places, so the amount panel
		/// must already be constructed. In the JPK loops, GTU boxes stack at x 170 from y 24 to 24
		/// + 18 * 12 = 240. Procedures take x 320 for indices 0 to 7 and x 470 after; for example
		/// I_42, index 9, lands at x 470 and y 24 + 18 * (9 % 8) = 42.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.ActionList1 = new VarCom10.TTntActionList(this.components);
			this.CheckVATAction = new Burkovsky.Controls.TTntAction();
			this.CheckVATButton = new System.Windows.Forms.Button();
			this.Splitter1 = new System.Windows.Forms.Splitter();
			this.InstalmentListFrame = new TVInvoiceOrCreditNoteInstalmentListFrame();
			this.InstalmentHeaderPanel = new VarCom10.TVPanel();
			this.PaymentTabSheet = new System.Windows.Forms.TabPage();
			this.AdditionalTabSheet = new System.Windows.Forms.TabPage();
			this.VForeignAmountRateBaseAmountPanel1 = new NomledgerComponents.TVForeignAmountRateBaseAmountPanel();
			this.NominalAccountSplitPanel1 = new NomledgerComponents.TVNominalAccountSplitPanel();
			this.VTaxRegisterAndDocumentTypePanel1 = new NomledgerComponents.TVTaxRegisterAndDocumentTypePanel();
			this.VTransactionDateFinancialYearPanel1 = new NomledgerComponents.TVTransactionDateFinancialYearPanel();
			this.VTransactionSumPanel1 = new NomledgerComponents.TVTransactionSumPanel();
			this.PersonalAccountBalanceCurrencyAmountPanel = new PersonalAccComponents.TVCurrencyAmountPanel();
			this.VatCurrencyAmountPanel = new PersonalAccComponents.TVCurrencyAmountPanel();
			this.DunningCustSuppAddressPanel = new PersonalAccComponents.TVCustSuppAddressPanel();
			this.VCustSuppAddressPanel1 = new PersonalAccComponents.TVCustSuppAddressPanel();
			this.TermOfPaymentField1 = new PersonalAccComponents.TVTermOfPaymentField();
			this.AmountOverdrawnButton = new System.Windows.Forms.Button();
			this.NotesButton = new System.Windows.Forms.Button();
			this.AddressTabSheet = new System.Windows.Forms.TabPage();
			this.DeliveryAddressTabSheet = new System.Windows.Forms.TabPage();
			this.DetailTabSheet = new System.Windows.Forms.TabPage();
			this.DunningAddressTabSheet = new System.Windows.Forms.TabPage();
			this.InstalmentTabSheet = new System.Windows.Forms.TabPage();
			this.JpkVatTabSheet = new System.Windows.Forms.TabPage();
			this.AnalysisFilterPanel1 = new VFrameworkComponents.TVAnalysisFilterPanel();
			this.BankCodeNumberField1 = new VFrameworkComponents.TVBankCodeNumberField();
			this.DeliveryAddressPanel = new VFrameworkComponents.TVPostalAddressPanel();
			this.ServiceTypeAWVField1 = new VFrameworkComponents.TVServiceTypeAWVField();
			this.BMPVProvicjaCheckBox = new VarCom10.TVCheckBox();
			this.BSPVCheckBox = new VarCom10.TVCheckBox();
			this.BSPVDostavaCheckBox = new VarCom10.TVCheckBox();
			this.BasicDirectDebitCheckBox = new VarCom10.TVCheckBox();
			this.CostingAlreadyPostedCheckBox = new VarCom10.TVCheckBox();
			this.EECheckBox = new VarCom10.TVCheckBox();
			this.ExcludeCentralizedPayment1CheckBox = new VarCom10.TVCheckBox();
			this.ExcludeCentralizedPaymentCheckBox = new VarCom10.TVCheckBox();
			this.FPCheckBox = new VarCom10.TVCheckBox();
			this.ForcedCheckBox = new VarCom10.TVCheckBox();
			this.GTU01CheckBox = new VarCom10.TVCheckBox();
			this.GTU02CheckBox = new VarCom10.TVCheckBox();
			this.GTU03CheckBox = new VarCom10.TVCheckBox();
			this.GTU04CheckBox = new VarCom10.TVCheckBox();
			this.GTU05CheckBox = new VarCom10.TVCheckBox();
			this.GTU06CheckBox = new VarCom10.TVCheckBox();
			this.GTU07CheckBox = new VarCom10.TVCheckBox();
			this.GTU08CheckBox = new VarCom10.TVCheckBox();
			this.GTU09CheckBox = new VarCom10.TVCheckBox();
			this.GTU10CheckBox = new VarCom10.TVCheckBox();
			this.GTU11CheckBox = new VarCom10.TVCheckBox();
			this.GTU12CheckBox = new VarCom10.TVCheckBox();
			this.GTU13CheckBox = new VarCom10.TVCheckBox();
			this.HasCorrectionDocumentVCheckBox = new VarCom10.TVCheckBox();
			this.I42CheckBox = new VarCom10.TVCheckBox();
			this.I63CheckBox = new VarCom10.TVCheckBox();
			this.IedCheckBox = new VarCom10.TVCheckBox();
			this.IsEInvoiceCheckBox = new VarCom10.TVCheckBox();
			this.MKCheckBox = new VarCom10.TVCheckBox();
			this.MPPCheckBox = new VarCom10.TVCheckBox();
			this.MRTCheckBox = new VarCom10.TVCheckBox();
			this.MRUZCheckBox = new VarCom10.TVCheckBox();
			this.NoNetBalanceVCheckBox = new VarCom10.TVCheckBox();
			this.OneOffDirectDebitCheckBox = new VarCom10.TVCheckBox();
			this.ROCheckBox = new VarCom10.TVCheckBox();
			this.SWCheckBox = new VarCom10.TVCheckBox();
			this.TPCheckBox = new VarCom10.TVCheckBox();
			this.TTDCheckBox = new VarCom10.TVCheckBox();
			this.TTWNTCheckBox = new VarCom10.TVCheckBox();
			this.TaxRateIsInverseCheckBox = new VarCom10.TVCheckBox();
			this.TaxcorrectionCheckBox = new VarCom10.TVCheckBox();
			this.VATCheckVCheckBox = new VarCom10.TVCheckBox();
			this.VATRRCheckBox = new VarCom10.TVCheckBox();
			this.WEWCheckBox = new VarCom10.TVCheckBox();
			this.WstoeeCheckBox = new VarCom10.TVCheckBox();
			this.Bank1ComboBox = new VarCom10.TVComboBox();
			this.BankComboBox = new VarCom10.TVComboBox();
			this.CountryComboBox = new VarCom10.TVComboBox();
			this.DiscountTypeComboBox = new VarCom10.TVComboBox();
			this.KsefNumberTypeComboBox = new VarCom10.TVComboBox();
			this.LanguageComboBox = new VarCom10.TVComboBox();
			this.PresetCodeComboBox = new VarCom10.TVComboBox();
			this.TaxCodeComboBox = new VarCom10.TVComboBox();
			this.TaxTypeComboBox = new VarCom10.TVComboBox();
			this.TransactionTypeComboBox = new VarCom10.TVComboBox();
			this.TypeOfPayment1ComboBox = new VarCom10.TVComboBox();
			this.TypeOfPaymentComboBox = new VarCom10.TVComboBox();
			this.DateOfReceiptDateField = new VarCom10.TVDateField();
			this.DeliveryDateField = new VarCom10.TVDateField();
			this.DocDateField = new VarCom10.TVDateField();
			this.DocumentDateDateField = new VarCom10.TVDateField();
			this.DueDateDateField = new VarCom10.TVDateField();
			this.SepaMandateDateField = new VarCom10.TVDateField();
			this.TaxDateField = new VarCom10.TVDateField();
			this.VATCheckVDateField = new VarCom10.TVDateField();
			this.ValueDateDateField = new VarCom10.TVDateField();
			this.ValueDateField = new VarCom10.TVDateField();
			this.WithholdDirectDebitToDateDateField = new VarCom10.TVDateField();
			this.WithholdPaymentDateField = new VarCom10.TVDateField();
			this.WithholdReminderToDateDateField = new VarCom10.TVDateField();
			this.AccountEdit = new VarCom10.TVEdit();
			this.AccountNumberEdit = new VarCom10.TVEdit();
			this.BanknameEdit = new VarCom10.TVEdit();
			this.BranchVEdit = new VarCom10.TVEdit();
			this.CurrencyEdit = new VarCom10.TVEdit();
			this.DeliveryEcTaxNumberEdit = new VarCom10.TVEdit();
			this.DetailForDirectDebitEdit = new VarCom10.TVEdit();
			this.DetailsForPaymentEdit = new VarCom10.TVEdit();
			this.EInvoiceFileNameEdit = new VarCom10.TVEdit();
			this.ESRNumberEdit = new VarCom10.TVEdit();
			this.IbanVEdit = new VarCom10.TVEdit();
			this.KsefNumberEdit = new VarCom10.TVEdit();
			this.PCCodeEdit = new VarCom10.TVEdit();
			this.ProcessIdEdit = new VarCom10.TVEdit();
			this.ReferenceEdit = new VarCom10.TVEdit();
			this.ReferenceNumberEdit = new VarCom10.TVEdit();
			this.SEPACreditorIdentifierEdit = new VarCom10.TVEdit();
			this.SepaMandateEdit = new VarCom10.TVEdit();
			this.SequenceNumberEdit = new VarCom10.TVEdit();
			this.ShortNameEdit = new VarCom10.TVEdit();
			this.SwiftVEdit = new VarCom10.TVEdit();
			this.UserNumberEdit = new VarCom10.TVEdit();
			this.CorrectionDocumentVEditPanel = new VarCom10.TVEditPanel();
			this.PersonalAccountDetailEditPanel = new VarCom10.TVEditPanel();
			this.PersonalAccountEditPanel = new VarCom10.TVEditPanel();
			this.BMPVProvicjaLabel = new VarCom10.TVLabel();
			this.BSPVDostavaLabel = new VarCom10.TVLabel();
			this.BSPVLabel = new VarCom10.TVLabel();
			this.Bank1Label = new VarCom10.TVLabel();
			this.BankLabel = new VarCom10.TVLabel();
			this.DateOfReceiptLabel = new VarCom10.TVLabel();
			this.DeliveryDateLabel = new VarCom10.TVLabel();
			this.DetailForDirectDebitLabel = new VarCom10.TVLabel();
			this.DetailsForPaymentLabel = new VarCom10.TVLabel();
			this.DueDateLabel = new VarCom10.TVLabel();
			this.EELabel = new VarCom10.TVLabel();
			this.ESRNumberLabel = new VarCom10.TVLabel();
			this.ExcludeCentralizedPayment1Label = new VarCom10.TVLabel();
			this.ExcludeCentralizedPaymentLabel = new VarCom10.TVLabel();
			this.FPLabel = new VarCom10.TVLabel();
			this.GTU01Label = new VarCom10.TVLabel();
			this.GTU02Label = new VarCom10.TVLabel();
			this.GTU03Label = new VarCom10.TVLabel();
			this.GTU04Label = new VarCom10.TVLabel();
			this.GTU05Label = new VarCom10.TVLabel();
			this.GTU06Label = new VarCom10.TVLabel();
			this.GTU07Label = new VarCom10.TVLabel();
			this.GTU08Label = new VarCom10.TVLabel();
			this.GTU09Label = new VarCom10.TVLabel();
			this.GTU10Label = new VarCom10.TVLabel();
			this.GTU11Label = new VarCom10.TVLabel();
			this.GTU12Label = new VarCom10.TVLabel();
			this.GTU13Label = new VarCom10.TVLabel();
			this.GTULabel = new VarCom10.TVLabel();
			this.I42Label = new VarCom10.TVLabel();
			this.I63Label = new VarCom10.TVLabel();
			this.IedLabel = new VarCom10.TVLabel();
			this.IndicatorsLabel = new VarCom10.TVLabel();
			this.KsefNumberLabel = new VarCom10.TVLabel();
			this.KsefNumberTypeLabel = new VarCom10.TVLabel();
			this.MKLabel = new VarCom10.TVLabel();
			this.MPPLabel = new VarCom10.TVLabel();
			this.MRTLabel = new VarCom10.TVLabel();
			this.MRUZLabel = new VarCom10.TVLabel();
			this.PCCodeLabel = new VarCom10.TVLabel();
			this.PersonalAccountLabel = new VarCom10.TVLabel();
			this.ROLabel = new VarCom10.TVLabel();
			this.SWLabel = new VarCom10.TVLabel();
			this.TPLabel = new VarCom10.TVLabel();
			this.TTDLabel = new VarCom10.TVLabel();
			this.TTWNTLabel = new VarCom10.TVLabel();
			this.TaxDateLabel = new VarCom10.TVLabel();
			this.TaxRateIsInverseVLabel = new VarCom10.TVLabel();
			this.TaxcorrectionLabel = new VarCom10.TVLabel();
			this.TypeOfPament1Label = new VarCom10.TVLabel();
			this.TypeOfPaymentLabel = new VarCom10.TVLabel();
			this.UserNumberLabel = new VarCom10.TVLabel();
			this.VATCheckStaticText = new VarCom10.TVLabel();
			this.VATRRLabel = new VarCom10.TVLabel();
			this.WstoeeLabel = new VarCom10.TVLabel();
			this.TaxCodeDescriptionPanel = new VarCom10.TVLabel();
			this.TermOfPaymentDescriptionPanel = new VarCom10.TVLabel();
			this.NoteMemo = new VarCom10.TVMemo();
			this.AmountNumberField = new VarCom10.TVNumberField();
			this.NumberOfRatesNumberField = new VarCom10.TVNumberField();
			this.TaxRateNumberField = new VarCom10.TVNumberField();
			this.VatNumberField = new VarCom10.TVNumberField();
			this.ChartOfAccountsObjectDetails = new VarCom10.TVObjectDetails();
			this.CustomerObjectDetails = new VarCom10.TVObjectDetails();
			this.PageControl1 = new VarCom10.TVPageControl();
			this.BankPanel = new VarCom10.TVPanel();
			this.CorrectionDocumentPanel = new VarCom10.TVPanel();
			this.PayableSpecificPanel = new VarCom10.TVPanel();
			this.PaymentTermsPanel = new VarCom10.TVPanel();
			this.ReceivableSpecificPanel = new VarCom10.TVPanel();
			this.TermsOfPaymentPercentPanel = new VarCom10.TVPanel();
			this.VatPercentPanel = new VarCom10.TVLabel();
			this.VTranslator1 = new VarCom10.TVTranslator();
			this.PageControl1.SuspendLayout();
			this.SuspendLayout();

			// Every combo box is a pick list.
			foreach (ComboBox comboBox in new ComboBox[] { Bank1ComboBox, BankComboBox, CountryComboBox, DiscountTypeComboBox, KsefNumberTypeComboBox,
				LanguageComboBox, PresetCodeComboBox, TaxCodeComboBox, TaxTypeComboBox, TransactionTypeComboBox, TypeOfPayment1ComboBox, TypeOfPaymentComboBox })
				comboBox.DropDownStyle = ComboBoxStyle.DropDownList;

			// 
			// DetailTabSheet: account, document and numbers; dates and terms; amount and tax
			// 
			Page(DetailTabSheet, "Detail");
			Row(DetailTabSheet, PersonalAccountLabel, "Customer", PersonalAccountEditPanel, X1, R(0), 70, 21);
			Put(DetailTabSheet, PersonalAccountDetailEditPanel, X1 + FieldX + 74, R(0), FieldW - 74, 21);
			Row(DetailTabSheet, null, "Balance", PersonalAccountBalanceCurrencyAmountPanel, X1, R(1), 90, 21);
			Put(DetailTabSheet, AmountOverdrawnButton, X1 + FieldX + 93, R(1), 45, 21).Text = "Limit";
			Put(DetailTabSheet, NotesButton, X1 + FieldX + 139, R(1), 45, 21).Text = "Notes";
			Row(DetailTabSheet, null, "Type", TransactionTypeComboBox, X1, R(2));
			Put(DetailTabSheet, VTaxRegisterAndDocumentTypePanel1, X1, R(3), X2 - X1 - 8, 44);
			Row(DetailTabSheet, null, "Sequence number", SequenceNumberEdit, X1, R(5));
			Row(DetailTabSheet, null, "Reference", ReferenceEdit, X1, R(6));
			Row(DetailTabSheet, null, "Order number", ProcessIdEdit, X1, R(7));
			Row(DetailTabSheet, KsefNumberLabel, "KSeF number", KsefNumberEdit, X1, R(8));
			Row(DetailTabSheet, KsefNumberTypeLabel, "KSeF number type", KsefNumberTypeComboBox, X1, R(9));
			Put(DetailTabSheet, CorrectionDocumentPanel, X1, R(10), X2 - X1 - 8, 23);
			Check(CorrectionDocumentPanel, HasCorrectionDocumentVCheckBox, "Corrects", 0, 0, FieldX - 2);
			Put(CorrectionDocumentPanel, CorrectionDocumentVEditPanel, FieldX, 0, FieldW, 21);

			Put(DetailTabSheet, VTransactionDateFinancialYearPanel1, X2, R(0), X3 - X2 - 8, 44);
			Row(DetailTabSheet, null, "Document date", DocumentDateDateField, X2, R(2), 100, 21);
			Row(DetailTabSheet, TaxDateLabel, "Tax date", TaxDateField, X2, R(3), 100, 21);
			Row(DetailTabSheet, null, "Value date", ValueDateDateField, X2, R(4), 100, 21);
			Row(DetailTabSheet, DeliveryDateLabel, "Delivery date", DeliveryDateField, X2, R(5), 100, 21);
			Row(DetailTabSheet, DateOfReceiptLabel, "Date of receipt", DateOfReceiptDateField, X2, R(6), 100, 21);
			Put(DetailTabSheet, PaymentTermsPanel, X2, R(7) - 6, X3 - X2 - 8, 94);
			Row(PaymentTermsPanel, null, "Terms of payment", TermOfPaymentField1, 0, R(0), FieldW, 21);
			Put(PaymentTermsPanel, TermOfPaymentDescriptionPanel, FieldX, R(1), FieldW, 21).BorderStyle = BorderStyle.Fixed3D;
			Row(PaymentTermsPanel, null, "Discount", DiscountTypeComboBox, 0, R(2), 110);
			Put(PaymentTermsPanel, TermsOfPaymentPercentPanel, FieldX + 114, R(2), FieldW - 114, 21).BorderStyle = BorderStyle.Fixed3D;
			Row(PaymentTermsPanel, DueDateLabel, "Due date", DueDateDateField, 0, R(3), 100, 21);

			Put(DetailTabSheet, VForeignAmountRateBaseAmountPanel1, X3, R(0), X3 - X2 - 8, 68);
			Row(DetailTabSheet, null, "Tax code", TaxCodeComboBox, X3, R(3));
			Put(DetailTabSheet, TaxCodeDescriptionPanel, X3 + FieldX, R(4), FieldW - 54, 21).BorderStyle = BorderStyle.Fixed3D;
			Put(DetailTabSheet, VatPercentPanel, X3 + FieldX + FieldW - 50, R(4), 50, 21).BorderStyle = BorderStyle.Fixed3D;
			Row(DetailTabSheet, null, "Tax type", TaxTypeComboBox, X3, R(5));
			// The tax rate has the places of the exchange rate.
			TaxRateNumberField.DecimalPlaces = VForeignAmountRateBaseAmountPanel1.RateEdit.DecimalPlaces;
			Row(DetailTabSheet, null, "Tax rate", TaxRateNumberField, X3, R(6), 80);
			Put(DetailTabSheet, TaxRateIsInverseCheckBox, X3 + FieldX + 86, R(6) + 2, 16, 17);
			Put(DetailTabSheet, TaxRateIsInverseVLabel, X3 + FieldX + 104, R(6) + 3, 78, 15).Text = "inverse";
			TaxRateIsInverseVLabel.CheckBox = TaxRateIsInverseCheckBox;
			Row(DetailTabSheet, null, "VAT", VatNumberField, X3, R(7), 80);
			Put(DetailTabSheet, VatCurrencyAmountPanel, X3 + FieldX + 84, R(7), FieldW - 84, 21);
			Row(DetailTabSheet, null, "Preset", PresetCodeComboBox, X3, R(8));
			NoteMemo.Multiline = true;
			Row(DetailTabSheet, null, "Note", NoteMemo, X3, R(9), FieldW, 43);

			// 
			// PaymentTabSheet: the payment data of the receivable or the payable side, and the bank
			// 
			Page(PaymentTabSheet, "Payment");
			ReceivableSpecificPanel.Height = PayableSpecificPanel.Height = 50;
			ReceivableSpecificPanel.Dock = PayableSpecificPanel.Dock = BankPanel.Dock = DockStyle.Top;
			BankPanel.Height = 140;
			Row(ReceivableSpecificPanel, TypeOfPaymentLabel, "Payment type", TypeOfPaymentComboBox, X1, R(0));
			Row(ReceivableSpecificPanel, BankLabel, "Bank", BankComboBox, X1, R(1));
			Row(ReceivableSpecificPanel, DetailForDirectDebitLabel, "Debit details", DetailForDirectDebitEdit, X2, R(0));
			Row(ReceivableSpecificPanel, ExcludeCentralizedPaymentLabel, "No central pay.", ExcludeCentralizedPaymentCheckBox, X2, R(1), 16, 21);
			Row(ReceivableSpecificPanel, null, "Hold reminders to", WithholdReminderToDateDateField, X3, R(0), 100, 21);
			Row(ReceivableSpecificPanel, null, "Hold debits to", WithholdDirectDebitToDateDateField, X3, R(1), 100, 21);
			Row(PayableSpecificPanel, TypeOfPament1Label, "Payment type", TypeOfPayment1ComboBox, X1, R(0));
			Row(PayableSpecificPanel, Bank1Label, "Bank", Bank1ComboBox, X1, R(1));
			Row(PayableSpecificPanel, DetailsForPaymentLabel, "Payment details", DetailsForPaymentEdit, X2, R(0));
			Row(PayableSpecificPanel, ExcludeCentralizedPayment1Label, "No central pay.", ExcludeCentralizedPayment1CheckBox, X2, R(1), 16, 21);
			Row(PayableSpecificPanel, null, "Hold payment to", WithholdPaymentDateField, X3, R(0), 100, 21);
			Check(PayableSpecificPanel, ForcedCheckBox, "Forced payment", X3 + FieldX, R(1));
			Row(BankPanel, null, "Country", CountryComboBox, X1, R(0));
			Row(BankPanel, null, "Bank code", BankCodeNumberField1, X1, R(1));
			Row(BankPanel, null, "SWIFT / BIC", SwiftVEdit, X1, R(2));
			Row(BankPanel, null, "Bank name", BanknameEdit, X1, R(3));
			Row(BankPanel, null, "Branch", BranchVEdit, X1, R(4));
			Row(BankPanel, null, "IBAN", IbanVEdit, X2, R(0));
			Row(BankPanel, null, "Account number", AccountNumberEdit, X2, R(1));
			Row(BankPanel, null, "Language", LanguageComboBox, X2, R(2));
			Row(BankPanel, UserNumberLabel, "ESR participant", UserNumberEdit, X2, R(3));
			Row(BankPanel, PCCodeLabel, "Postal account", PCCodeEdit, X2, R(4));
			Row(BankPanel, ESRNumberLabel, "ESR reference", ESRNumberEdit, X2, R(5));
			Row(BankPanel, null, "SEPA mandate", SepaMandateEdit, X3, R(0));
			Row(BankPanel, null, "Mandate date", SepaMandateDateField, X3, R(1), 100, 21);
			Check(BankPanel, BasicDirectDebitCheckBox, "Basic direct debit", X3 + FieldX, R(2));
			Check(BankPanel, OneOffDirectDebitCheckBox, "One-off direct debit", X3 + FieldX, R(3));
			Row(BankPanel, null, "Creditor ID", SEPACreditorIdentifierEdit, X3, R(4));
			// Docked from the last added: the side panels above the bank panel.
			PaymentTabSheet.Controls.AddRange(new Control[] { BankPanel, PayableSpecificPanel, ReceivableSpecificPanel });

			// 
			// InstalmentTabSheet: the headline of the document and its instalment list
			// 
			Page(InstalmentTabSheet, "Instalments");
			InstalmentHeaderPanel.Dock = DockStyle.Top;
			InstalmentHeaderPanel.Height = 50;
			Row(InstalmentHeaderPanel, null, "Account", AccountEdit, X1, R(0), 70);
			Put(InstalmentHeaderPanel, ShortNameEdit, X1 + FieldX + 74, R(0), FieldW - 74);
			Row(InstalmentHeaderPanel, null, "Reference", ReferenceNumberEdit, X1, R(1));
			Row(InstalmentHeaderPanel, null, "Document date", DocDateField, X2, R(0), 100, 21);
			Row(InstalmentHeaderPanel, null, "Value date", ValueDateField, X2, R(1), 100, 21);
			Row(InstalmentHeaderPanel, null, "Open amount", CurrencyEdit, X3, R(0), 40);
			Put(InstalmentHeaderPanel, AmountNumberField, X3 + FieldX + 44, R(0), FieldW - 44);
			Row(InstalmentHeaderPanel, null, "Instalments", NumberOfRatesNumberField, X3, R(1), 50);
			NumberOfRatesNumberField.IntegerOnly = true;
			AccountEdit.ReadOnly = ShortNameEdit.ReadOnly = ReferenceNumberEdit.ReadOnly = CurrencyEdit.ReadOnly = AmountNumberField.ReadOnly = true;
			DocDateField.Enabled = ValueDateField.Enabled = false;
			InstalmentListFrame.Dock = DockStyle.Fill;
			InstalmentTabSheet.Controls.AddRange(new Control[] { InstalmentListFrame, InstalmentHeaderPanel });

			// 
			// AddressTabSheet, DunningAddressTabSheet: the one-off and the dunning address
			// 
			Page(AddressTabSheet, "Address").Controls.Add(VCustSuppAddressPanel1);
			VCustSuppAddressPanel1.Dock = DockStyle.Fill;
			Page(DunningAddressTabSheet, "Dunning address").Controls.Add(DunningCustSuppAddressPanel);
			DunningCustSuppAddressPanel.Dock = DockStyle.Fill;

			// 
			// DeliveryAddressTabSheet: the delivery address and the check of its EU VAT number
			// 
			Page(DeliveryAddressTabSheet, "Delivery address");
			Put(DeliveryAddressTabSheet, DeliveryAddressPanel, X1, R(0), X3 - X1 - 8, 250);
			Row(DeliveryAddressTabSheet, null, "EU VAT number", DeliveryEcTaxNumberEdit, X3, R(0));
			Put(DeliveryAddressTabSheet, CheckVATButton, X3 + FieldX, R(1), 100, 23);
			VATCheckVCheckBox.ThreeState = true;
			VATCheckVCheckBox.Enabled = false;
			Check(DeliveryAddressTabSheet, VATCheckVCheckBox, "VAT number valid", X3 + FieldX, R(2));
			Row(DeliveryAddressTabSheet, null, "Checked on", VATCheckVDateField, X3, R(3), 100, 21);
			VATCheckVDateField.Enabled = false;
			Put(DeliveryAddressTabSheet, VATCheckStaticText, X3 + FieldX, R(4), FieldW, 44);

			// 
			// JpkVatTabSheet: document types, GTU codes and procedures of the Polish JPK VAT; the
			// state moves the payable flags into the hidden GTU places (AdjustJPKVAT)
			// 
			Page(JpkVatTabSheet, "JPK VAT");
			Put(JpkVatTabSheet, new TVLabel(), 6, 6, 150, 15).Text = "Document type";
			Check(JpkVatTabSheet, WEWCheckBox, "WEW", 6, 24, 140);
			WEWCheckBox.Height = 17;
			Jpk(ROCheckBox, ROLabel, "RO", 6, 42);
			Jpk(FPCheckBox, FPLabel, "FP", 6, 60);
			Jpk(VATRRCheckBox, VATRRLabel, "VAT_RR", 6, 78);
			Jpk(TaxcorrectionCheckBox, TaxcorrectionLabel, "Tax base correction", 6, 78);
			Jpk(MKCheckBox, MKLabel, "MK", 6, 96);
			Put(JpkVatTabSheet, GTULabel, 170, 6, 110, 15).Text = "GTU codes";
			CheckBox[] gtuBoxes = { GTU01CheckBox, GTU02CheckBox, GTU03CheckBox, GTU04CheckBox, GTU05CheckBox, GTU06CheckBox, GTU07CheckBox,
				GTU08CheckBox, GTU09CheckBox, GTU10CheckBox, GTU11CheckBox, GTU12CheckBox, GTU13CheckBox };
			TVLabel[] gtuLabels = { GTU01Label, GTU02Label, GTU03Label, GTU04Label, GTU05Label, GTU06Label, GTU07Label,
				GTU08Label, GTU09Label, GTU10Label, GTU11Label, GTU12Label, GTU13Label };
			for (int i = 0; i < gtuBoxes.Length; i++)
				Jpk(gtuBoxes[i], gtuLabels[i], "GTU_" + (i + 1).ToString("00"), 170, 24 + 18 * i);
			Put(JpkVatTabSheet, IndicatorsLabel, 320, 6, 150, 15).Text = "Procedures";
			CheckBox[] procedureBoxes = { MPPCheckBox, TPCheckBox, TTWNTCheckBox, SWCheckBox, EECheckBox, WstoeeCheckBox, TTDCheckBox, MRTCheckBox,
				MRUZCheckBox, I42CheckBox, I63CheckBox, BSPVCheckBox, BSPVDostavaCheckBox, BMPVProvicjaCheckBox, IedCheckBox };
			TVLabel[] procedureLabels = { MPPLabel, TPLabel, TTWNTLabel, SWLabel, EELabel, WstoeeLabel, TTDLabel, MRTLabel,
				MRUZLabel, I42Label, I63Label, BSPVLabel, BSPVDostavaLabel, BMPVProvicjaLabel, IedLabel };
			string[] procedureTexts = { "MPP", "TP", "TT_WNT", "SW", "EE", "WSTO_EE", "TT_D", "MR_T", "MR_UZ", "I_42", "I_63", "B_SPV", "B_SPV_DOSTAWA", "B_MPV_PROWIZJA", "IED" };
			for (int i = 0; i < procedureBoxes.Length; i++)
				Jpk(procedureBoxes[i], procedureLabels[i], procedureTexts[i], i < 8 ? 320 : 470, 24 + 18 * (i % 8));

			// 
			// AdditionalTabSheet: analysis codes and the remaining flags
			// 
			Page(AdditionalTabSheet, "Additional");
			Put(AdditionalTabSheet, AnalysisFilterPanel1, X1, R(0), X3 - X1 - 8, 250);
			Row(AdditionalTabSheet, null, "Service type AWV", ServiceTypeAWVField1, X3, R(0), FieldW, 21);
			Check(AdditionalTabSheet, NoNetBalanceVCheckBox, "No net balance", X3 + FieldX, R(1));
			Check(AdditionalTabSheet, CostingAlreadyPostedCheckBox, "Costing already posted", X3 + FieldX, R(2));
			Check(AdditionalTabSheet, IsEInvoiceCheckBox, "E-invoice", X3 + FieldX, R(3));
			Row(AdditionalTabSheet, null, "E-invoice file", EInvoiceFileNameEdit, X3, R(4));

			// 
			// PageControl1
			// 
			PageControl1.Controls.AddRange(new Control[] { DetailTabSheet, PaymentTabSheet, InstalmentTabSheet, AddressTabSheet,
				DeliveryAddressTabSheet, DunningAddressTabSheet, JpkVatTabSheet, AdditionalTabSheet });
			PageControl1.Dock = DockStyle.Top;
			PageControl1.Height = 280;
			PageControl1.SelectedIndex = 0;
			Splitter1.Dock = DockStyle.Top;
			VTransactionSumPanel1.Dock = DockStyle.Bottom;
			NominalAccountSplitPanel1.Dock = DockStyle.Fill;

			// 
			// ActionList1, the object details and the translator show nothing
			// 
			ActionList1.Actions.Add(CheckVATAction);
			CheckVATAction.ID = "CheckVATAction";
			CheckVATAction.Text = "Check VAT";
			CheckVATAction.Execute += new EventHandler(CheckVATActionExecute);
			ActionList1.SetAction(CheckVATButton, CheckVATAction);
			ChartOfAccountsObjectDetails.Visible = CustomerObjectDetails.Visible = VTranslator1.Visible = false;
			VTranslator1.Module = "InvoiceOrCreditNoteTransaction";
			VTranslator1.ParentControl = this;

			// 
			// The events the state answers
			// 
			PersonalAccountEditPanel.OnPanelExit += PersonalAccountEditPanelExit;
			PersonalAccountEditPanel.OnButtonClick += PersonalAccountEditPanelButtonClick;
			PersonalAccountDetailEditPanel.OnPanelExit += PersonalAccountDetailEditPanelExit;
			PersonalAccountDetailEditPanel.OnButtonClick += PersonalAccountDetailEditPanelButtonClick;
			CorrectionDocumentVEditPanel.OnPanelExit += CorrectionDocumentVEditPanelExit;
			CorrectionDocumentVEditPanel.OnButtonClick += CorrectionDocumentVEditPanelButtonClick;
			HasCorrectionDocumentVCheckBox.CheckedChanged += HasCorrectionDocumentVCheckBoxChange;
			AmountOverdrawnButton.Click += AmountOverdrawnButtonClick;
			NotesButton.Click += NotesButtonClick;
			TransactionTypeComboBox.SelectedIndexChanged += TransactionTypeComboBoxChange;
			TransactionTypeComboBox.Leave += TransactionTypeComboBoxExit;
			VTaxRegisterAndDocumentTypePanel1.DocumentTypeExit += DocumentTypeExit;
			VTransactionDateFinancialYearPanel1.FinancialYearChange += FinancialYearChange;
			VTransactionDateFinancialYearPanel1.PeriodChange += PeriodChange;
			TermOfPaymentField1.Change += TermOfPaymentField1Change;
			SequenceNumberEdit.Enter += SequenceNumberEditEnter;
			ReferenceEdit.Leave += ReferenceEditExit;
			ProcessIdEdit.Leave += ProcessIdEditExit;
			KsefNumberEdit.Leave += KsefNumberEditExit;
			DocumentDateDateField.Leave += DocumentDateDateFieldExit;
			TaxDateField.Leave += TaxDateFieldExit;
			ValueDateDateField.Leave += ValueDateDateFieldExit;
			DateOfReceiptDateField.Leave += DateOfReceiptDateFieldExit;
			DueDateDateField.TextChanged += DueDateDateFieldChange;
			DiscountTypeComboBox.SelectedIndexChanged += DiscountTypeComboBoxChange;
			VForeignAmountRateBaseAmountPanel1.Change += VForeignAmountRateBaseAmountPanel1Change;
			TaxCodeComboBox.SelectedIndexChanged += TaxCodeComboBoxChange;
			TaxCodeComboBox.AfterReload += TaxCodeComboBoxAfterReload;
			TaxTypeComboBox.Leave += TaxTypeComboBoxExit;
			TaxRateNumberField.Leave += TaxRateNumberFieldExit;
			TaxRateIsInverseCheckBox.Click += TaxRateIsInverseCheckBoxClick;
			TypeOfPaymentComboBox.SelectedIndexChanged += TypeOfPaymentComboBoxChange;
			TypeOfPayment1ComboBox.SelectedIndexChanged += TypeOfPaymentComboBoxChange;
			BankComboBox.SelectionChangeCommitted += BankComboBoxChange;
			Bank1ComboBox.SelectionChangeCommitted += BankComboBoxChange;
			CountryComboBox.SelectedIndexChanged += CountryComboBoxChange;
			SwiftVEdit.BoChange += SwiftVEditBoChange;
			BankCodeNumberField1.BoChange += BankCodeNumberField1BoChange;
			VCustSuppAddressPanel1.Change += VCustSuppAddressPanel1Change;
			DunningCustSuppAddressPanel.Change += DunningCustSuppAddressPanelChange;
			NumberOfRatesNumberField.Leave += NumberOfRatesNumberFieldExit;
			DeliveryEcTaxNumberEdit.TextChanged += DeliveryEcTaxNumberEditChange;
			foreach (CheckBox documentType in new CheckBox[] { WEWCheckBox, ROCheckBox, FPCheckBox, MKCheckBox, VATRRCheckBox })
				documentType.CheckedChanged += JPKVATDocumentTypeChange;
			PageControl1.SelectedIndexChanged += PageControl1Change;
			HookDataChange(PageControl1);

			// 
			// TVInvoiceOrCreditNoteTransactionDetailPanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			// Docked from the last added: the tab pages, the splitter, the sums, then the split fills the rest.
			this.Controls.AddRange(new Control[] { NominalAccountSplitPanel1, VTransactionSumPanel1, Splitter1, PageControl1,
				ActionList1, ChartOfAccountsObjectDetails, CustomerObjectDetails, VTranslator1 });
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Size = new System.Drawing.Size(877, 475);
			foreach (FieldInfo field in typeof(TVInvoiceOrCreditNoteTransactionDetailPanel).GetFields())
				if (field.GetValue(this) is Control control) control.Name = field.Name;
			this.Name = "TVInvoiceOrCreditNoteTransactionDetailPanel";
			this.PageControl1.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// A user's edit of a field the state has no handler for still marks the document as changed.
		/// </summary>
		private void HookDataChange(Control parent)
		{
			// Walks the control tree depth first. Each control is hooked first, then its own
			// children are searched.
			foreach (Control control in parent.Controls)
			{
				// Because of continue, the children of these two controls are not searched either.
				// The whole instalment list frame stays unhooked, and the sequence number edit
				// relies on its Enter handler only.
				if (control == InstalmentListFrame || control == SequenceNumberEdit) continue;
				// Only TextBoxBase, CheckBox and ComboBox descendants get DataChange. Any other
				// control is just searched for children.
				if (control is TextBoxBase) control.TextChanged += DataChange;
				else if (control is CheckBox checkBox) checkBox.CheckedChanged += DataChange;
				else if (control is ComboBox comboBox) comboBox.SelectedIndexChanged += DataChange;
				// The recursion also enters composite panels such as the address and amount
				// panels, so their inner fields mark the document changed as well.
				HookDataChange(control);
			}
		}

		/// <summary>
		/// Three tests must hold: a state is set, the sender has focus, and the document controller
		/// is not updating. Focus screens out fields the state fills while they are unfocused, and
		/// IsInUpdate screens out the state's own writes to the focused field. The cast assumes
		/// every sender is a Control, which holds for all hooked senders.
		/// </summary>
		private bool IsUserChange(object sender) => mState != null && ((Control)sender).Focused && !mState.GetDocumentController().IsInUpdate();

		/// <summary>
		/// Runs on every qualifying keystroke or selection, so EnableSave is called repeatedly
		/// during one edit.
		/// </summary>
		private void DataChange(object sender, EventArgs e) { if (IsUserChange(sender)) mState.EnableSave(); }

		/// <summary>
		/// The edit-panel events pass only the sender, hence no EventArgs here and in the next five
		/// handlers.
		/// </summary>
		private void PersonalAccountEditPanelExit(object sender) { if (mState != null) mState.PersonalAccountEditFieldExit(); }
		private void PersonalAccountEditPanelButtonClick(object sender) { if (mState != null) mState.PersonalAccountActionExecute(); }
		private void PersonalAccountDetailEditPanelExit(object sender) { if (mState != null) mState.PersonalAccountDetailEditPanelPanelExit(); }
		private void PersonalAccountDetailEditPanelButtonClick(object sender) { if (mState != null) mState.PersonalAccountDetailEditPanelButtonClick(); }
		private void CorrectionDocumentVEditPanelExit(object sender) { if (mState != null) mState.CorrectionDocumentEditPanelPanelExit(); }
		private void CorrectionDocumentVEditPanelButtonClick(object sender) { if (mState != null) mState.CorrectionDocumentEditPanelButtonClick(); }
		private void HasCorrectionDocumentVCheckBoxChange(object sender, EventArgs e) { if (mState != null) mState.HasCorrectionDocumentChange(); }
		/// <summary>
		/// The Limit button on the balance row is forwarded as the overdraft action.
		/// </summary>
		private void AmountOverdrawnButtonClick(object sender, EventArgs e) { if (mState != null) mState.OverdraftButtonAction(); }
		private void NotesButtonClick(object sender, EventArgs e) { if (mState != null) mState.NotesButtonAction(); }
		/// <summary>
		/// Fires on every selection change; the following Leave handler forwards the exit
		/// separately, so the state sees both.
		/// </summary>
		private void TransactionTypeComboBoxChange(object sender, EventArgs e) { if (mState != null) mState.TransactionTypeComboBoxChange(); }
		private void TransactionTypeComboBoxExit(object sender, EventArgs e) { if (mState != null) mState.TransactionTypeComboBoxExit(); }
		/// <summary>The state checks itself whether the document type really changed.</summary>
		private void DocumentTypeExit(object sender, EventArgs e) { if (mState != null) mState.DocumentTypeComboBoxExit(); }
		/// <summary>
		/// Both this and the period handler come from the transaction date panel.
		/// </summary>
		private void FinancialYearChange(object sender, EventArgs e) { if (mState != null) mState.FinancialYearComboBoxChange(); }
		private void PeriodChange(object sender, EventArgs e) { if (mState != null) mState.FinancialPeriodChange(); }
		private void TermOfPaymentField1Change(object sender, EventArgs e) { if (mState != null) mState.TermsOfPaymentComboBoxChange(); }
		/// <summary>
		/// Forwards entering the field, not leaving it. This edit is also the one text field kept
		/// out of DataChange.
		/// </summary>
		private void SequenceNumberEditEnter(object sender, EventArgs e) { if (mState != null) mState.SequenceNumberEditEnter(); }
		private void ReferenceEditExit(object sender, EventArgs e) { if (mState != null) mState.ReferenceEditExit(); }
		private void ProcessIdEditExit(object sender, EventArgs e) { if (mState != null) mState.ProcessIdEditExit(); }
		private void KsefNumberEditExit(object sender, EventArgs e) { if (mState != null) mState.KsefNumberEditExit(); }
		private void DocumentDateDateFieldExit(object sender, EventArgs e) { if (mState != null) mState.DocumentDateFieldExit(); }
		private void TaxDateFieldExit(object sender, EventArgs e) { if (mState != null) mState.TaxDateFieldExit(); }
		private void ValueDateDateFieldExit(object sender, EventArgs e) { if (mState != null) mState.ValueDateDateFieldExit(); }
		private void DateOfReceiptDateFieldExit(object sender, EventArgs e) { if (mState != null) mState.DateOfReceiptDateFieldExit(); }
		/// <summary>
		/// Hooked to TextChanged, so it fires on every edit including programmatic ones, unlike the
		/// Leave-based handlers above.
		/// </summary>
		private void DueDateDateFieldChange(object sender, EventArgs e) { if (mState != null) mState.DueDateChange(); }
		/// <summary>Only a user's choice applies the discount type to all splits; the state's own selections call DiscountComboBoxChange.</summary>
		private void DiscountTypeComboBoxChange(object sender, EventArgs e) { if (mState != null && !mState.GetDocumentController().IsInUpdate()) mState.DiscountTypeComboBoxChange(); }
		/// <summary>The currency and the amount entered in the panel reach the instalment headline and the tax rate.</summary>
		private void VForeignAmountRateBaseAmountPanel1Change(object sender, EventArgs e)
		{
			// A change is forwarded only while the panel reports an entered currency; with a null
			// currency it is dropped.
			if (mState != null && VForeignAmountRateBaseAmountPanel1.GetEnteredCurrency() != null) mState.VForeignAmountRateBaseAmountPanel1Change();
		}
		private void TaxCodeComboBoxChange(object sender, EventArgs e) { if (mState != null) mState.TaxCodeComboBoxChange(); }
		/// <summary>
		/// Forwarded after the tax code list reloads, separately from a selection change.
		/// </summary>
		private void TaxCodeComboBoxAfterReload(object sender, EventArgs e) { if (mState != null) mState.TaxCodeComboBoxAfterReload(); }
		private void TaxTypeComboBoxExit(object sender, EventArgs e) { if (mState != null) mState.TaxTypeComboBoxExit(); }
		private void TaxRateNumberFieldExit(object sender, EventArgs e) { if (mState != null) mState.TaxRateNumberFieldExit(); }
		/// <summary>The inverse flag belongs to the tax rate, so it is applied as leaving the rate field is.</summary>
		private void TaxRateIsInverseCheckBoxClick(object sender, EventArgs e) { if (mState != null) mState.TaxBaseAmountEditExit(); }
		/// <summary>
		/// Shared by the receivable and payable payment-type combos; the state is not told which
		/// one sent it.
		/// </summary>
		private void TypeOfPaymentComboBoxChange(object sender, EventArgs e) { if (mState != null) mState.TypeOfPaymentComboBoxChange(); }
		/// <summary>
		/// Hooked to SelectionChangeCommitted on both bank combos. This event fires only when the
		/// user picks from the list, not when code sets the selection.
		/// </summary>
		private void BankComboBoxChange(object sender, EventArgs e) { if (mState != null) mState.BankComboBoxChange(); }
		private void CountryComboBoxChange(object sender, EventArgs e) { if (mState != null) mState.BankCountryComboBoxChange(); }
		private void BankCodeNumberField1BoChange(object sender, EventArgs e) { if (mState != null) mState.BankCodeNumberField1BoChange(); }
		private void SwiftVEditBoChange(object sender, EventArgs e) { if (mState != null) mState.SwiftCodeFieldBoChange(); }
		private void VCustSuppAddressPanel1Change(object sender, EventArgs e) { if (mState != null) mState.VCustSuppAddressPanel1Change(); }
		private void DunningCustSuppAddressPanelChange(object sender, EventArgs e) { if (mState != null) mState.DunningAddressChanged(); }
		private void NumberOfRatesNumberFieldExit(object sender, EventArgs e) { if (mState != null) mState.NumberOfRatesNumberFieldExit(); }
		/// <summary>
		/// Like the discount type, ignored while the controller is updating, so the state's own
		/// fills of the EU VAT number do not call back into it.
		/// </summary>
		private void DeliveryEcTaxNumberEditChange(object sender, EventArgs e) { if (mState != null && !mState.GetDocumentController().IsInUpdate()) mState.DeliveryEcTaxNumberEditChange(); }
		/// <summary>Shared by the five document-type check boxes, which exclude one another.</summary>
		private void JPKVATDocumentTypeChange(object sender, EventArgs e) { if (mState != null) mState.JPKVATDocumentTypeChange(sender); }
		/// <summary>
		/// Forwards every switch between the eight tab pages.
		/// </summary>
		private void PageControl1Change(object sender, EventArgs e) { if (mState != null) mState.PageControl1Change(); }
		/// <summary>
		/// Runs through CheckVATAction, which ActionList1 binds to CheckVATButton on the delivery
		/// address page.
		/// </summary>
		private void CheckVATActionExecute(object sender, EventArgs e) { if (mState != null) mState.CheckVAT(); }

		/// <summary>
		/// Every control is a public field: the state works on these fields, and the reflection
		/// loop at the end of InitializeComponent gives each control the name of its field.
		/// </summary>
		public VarCom10.TTntActionList ActionList1;
		public Burkovsky.Controls.TTntAction CheckVATAction;
		public System.Windows.Forms.Button CheckVATButton;
		/// <summary>
		/// Docked to the top, between the page control and the nominal split that fills the rest.
		/// </summary>
		public System.Windows.Forms.Splitter Splitter1;
		/// <summary>
		/// Fills the instalment page under its 50-pixel header. HookDataChange skips it and
		/// everything inside it.
		/// </summary>
		public TVInvoiceOrCreditNoteInstalmentListFrame InstalmentListFrame;
		public VarCom10.TVPanel InstalmentHeaderPanel;
		public System.Windows.Forms.TabPage PaymentTabSheet;
		public System.Windows.Forms.TabPage AdditionalTabSheet;
		/// <summary>
		/// Receives the state from SetState, and its RateEdit supplies the decimal places of the
		/// tax rate field.
		/// </summary>
		public NomledgerComponents.TVForeignAmountRateBaseAmountPanel VForeignAmountRateBaseAmountPanel1;
		public NomledgerComponents.TVNominalAccountSplitPanel NominalAccountSplitPanel1;
		public NomledgerComponents.TVTaxRegisterAndDocumentTypePanel VTaxRegisterAndDocumentTypePanel1;
		public NomledgerComponents.TVTransactionDateFinancialYearPanel VTransactionDateFinancialYearPanel1;
		public NomledgerComponents.TVTransactionSumPanel VTransactionSumPanel1;
		public PersonalAccComponents.TVCurrencyAmountPanel PersonalAccountBalanceCurrencyAmountPanel;
		public PersonalAccComponents.TVCurrencyAmountPanel VatCurrencyAmountPanel;
		public PersonalAccComponents.TVCustSuppAddressPanel DunningCustSuppAddressPanel;
		public PersonalAccComponents.TVCustSuppAddressPanel VCustSuppAddressPanel1;
		public PersonalAccComponents.TVTermOfPaymentField TermOfPaymentField1;
		public System.Windows.Forms.Button AmountOverdrawnButton;
		public System.Windows.Forms.Button NotesButton;
		public System.Windows.Forms.TabPage AddressTabSheet;
		public System.Windows.Forms.TabPage DeliveryAddressTabSheet;
		public System.Windows.Forms.TabPage DetailTabSheet;
		public System.Windows.Forms.TabPage DunningAddressTabSheet;
		public System.Windows.Forms.TabPage InstalmentTabSheet;
		public System.Windows.Forms.TabPage JpkVatTabSheet;
		public VFrameworkComponents.TVAnalysisFilterPanel AnalysisFilterPanel1;
		public VFrameworkComponents.TVBankCodeNumberField BankCodeNumberField1;
		public VFrameworkComponents.TVPostalAddressPanel DeliveryAddressPanel;
		public VFrameworkComponents.TVServiceTypeAWVField ServiceTypeAWVField1;
		/// <summary>
		/// One of fifteen procedure boxes placed in list order; the first eight fill the column at
		/// x 320, the rest the column at x 470.
		/// </summary>
		public VarCom10.TVCheckBox BMPVProvicjaCheckBox;
		public VarCom10.TVCheckBox BSPVCheckBox;
		public VarCom10.TVCheckBox BSPVDostavaCheckBox;
		public VarCom10.TVCheckBox BasicDirectDebitCheckBox;
		public VarCom10.TVCheckBox CostingAlreadyPostedCheckBox;
		public VarCom10.TVCheckBox EECheckBox;
		public VarCom10.TVCheckBox ExcludeCentralizedPayment1CheckBox;
		public VarCom10.TVCheckBox ExcludeCentralizedPaymentCheckBox;
		public VarCom10.TVCheckBox FPCheckBox;
		public VarCom10.TVCheckBox ForcedCheckBox;
		/// <summary>
		/// GTU boxes are captioned GTU_01 to GTU_13 from the loop index, with i + 1 formatted to
		/// two digits.
		/// </summary>
		public VarCom10.TVCheckBox GTU01CheckBox;
		public VarCom10.TVCheckBox GTU02CheckBox;
		public VarCom10.TVCheckBox GTU03CheckBox;
		public VarCom10.TVCheckBox GTU04CheckBox;
		public VarCom10.TVCheckBox GTU05CheckBox;
		public VarCom10.TVCheckBox GTU06CheckBox;
		public VarCom10.TVCheckBox GTU07CheckBox;
		public VarCom10.TVCheckBox GTU08CheckBox;
		public VarCom10.TVCheckBox GTU09CheckBox;
		public VarCom10.TVCheckBox GTU10CheckBox;
		public VarCom10.TVCheckBox GTU11CheckBox;
		public VarCom10.TVCheckBox GTU12CheckBox;
		public VarCom10.TVCheckBox GTU13CheckBox;
		public VarCom10.TVCheckBox HasCorrectionDocumentVCheckBox;
		public VarCom10.TVCheckBox I42CheckBox;
		public VarCom10.TVCheckBox I63CheckBox;
		public VarCom10.TVCheckBox IedCheckBox;
		public VarCom10.TVCheckBox IsEInvoiceCheckBox;
		public VarCom10.TVCheckBox MKCheckBox;
		public VarCom10.TVCheckBox MPPCheckBox;
		public VarCom10.TVCheckBox MRTCheckBox;
		public VarCom10.TVCheckBox MRUZCheckBox;
		public VarCom10.TVCheckBox NoNetBalanceVCheckBox;
		public VarCom10.TVCheckBox OneOffDirectDebitCheckBox;
		public VarCom10.TVCheckBox ROCheckBox;
		public VarCom10.TVCheckBox SWCheckBox;
		public VarCom10.TVCheckBox TPCheckBox;
		public VarCom10.TVCheckBox TTDCheckBox;
		public VarCom10.TVCheckBox TTWNTCheckBox;
		public VarCom10.TVCheckBox TaxRateIsInverseCheckBox;
		public VarCom10.TVCheckBox TaxcorrectionCheckBox;
		/// <summary>
		/// Three-state and disabled, so the user cannot change it; it only shows a value set from
		/// outside.
		/// </summary>
		public VarCom10.TVCheckBox VATCheckVCheckBox;
		public VarCom10.TVCheckBox VATRRCheckBox;
		/// <summary>
		/// One of the five document-type boxes that share JPKVATDocumentTypeChange.
		/// </summary>
		public VarCom10.TVCheckBox WEWCheckBox;
		public VarCom10.TVCheckBox WstoeeCheckBox;
		public VarCom10.TVComboBox Bank1ComboBox;
		public VarCom10.TVComboBox BankComboBox;
		public VarCom10.TVComboBox CountryComboBox;
		public VarCom10.TVComboBox DiscountTypeComboBox;
		public VarCom10.TVComboBox KsefNumberTypeComboBox;
		public VarCom10.TVComboBox LanguageComboBox;
		public VarCom10.TVComboBox PresetCodeComboBox;
		public VarCom10.TVComboBox TaxCodeComboBox;
		public VarCom10.TVComboBox TaxTypeComboBox;
		public VarCom10.TVComboBox TransactionTypeComboBox;
		public VarCom10.TVComboBox TypeOfPayment1ComboBox;
		public VarCom10.TVComboBox TypeOfPaymentComboBox;
		public VarCom10.TVDateField DateOfReceiptDateField;
		public VarCom10.TVDateField DeliveryDateField;
		public VarCom10.TVDateField DocDateField;
		public VarCom10.TVDateField DocumentDateDateField;
		public VarCom10.TVDateField DueDateDateField;
		public VarCom10.TVDateField SepaMandateDateField;
		public VarCom10.TVDateField TaxDateField;
		public VarCom10.TVDateField VATCheckVDateField;
		public VarCom10.TVDateField ValueDateDateField;
		public VarCom10.TVDateField ValueDateField;
		public VarCom10.TVDateField WithholdDirectDebitToDateDateField;
		public VarCom10.TVDateField WithholdPaymentDateField;
		public VarCom10.TVDateField WithholdReminderToDateDateField;
		/// <summary>
		/// Read-only, as are the other instalment header fields except the number of instalments.
		/// </summary>
		public VarCom10.TVEdit AccountEdit;
		public VarCom10.TVEdit AccountNumberEdit;
		public VarCom10.TVEdit BanknameEdit;
		public VarCom10.TVEdit BranchVEdit;
		public VarCom10.TVEdit CurrencyEdit;
		public VarCom10.TVEdit DeliveryEcTaxNumberEdit;
		public VarCom10.TVEdit DetailForDirectDebitEdit;
		public VarCom10.TVEdit DetailsForPaymentEdit;
		public VarCom10.TVEdit EInvoiceFileNameEdit;
		public VarCom10.TVEdit ESRNumberEdit;
		public VarCom10.TVEdit IbanVEdit;
		public VarCom10.TVEdit KsefNumberEdit;
		public VarCom10.TVEdit PCCodeEdit;
		public VarCom10.TVEdit ProcessIdEdit;
		public VarCom10.TVEdit ReferenceEdit;
		public VarCom10.TVEdit ReferenceNumberEdit;
		public VarCom10.TVEdit SEPACreditorIdentifierEdit;
		public VarCom10.TVEdit SepaMandateEdit;
		/// <summary>
		/// Excluded from HookDataChange, so typing here never enables saving by itself.
		/// </summary>
		public VarCom10.TVEdit SequenceNumberEdit;
		public VarCom10.TVEdit ShortNameEdit;
		public VarCom10.TVEdit SwiftVEdit;
		public VarCom10.TVEdit UserNumberEdit;
		public VarCom10.TVEditPanel CorrectionDocumentVEditPanel;
		public VarCom10.TVEditPanel PersonalAccountDetailEditPanel;
		public VarCom10.TVEditPanel PersonalAccountEditPanel;
		public VarCom10.TVLabel BMPVProvicjaLabel;
		public VarCom10.TVLabel BSPVDostavaLabel;
		public VarCom10.TVLabel BSPVLabel;
		public VarCom10.TVLabel Bank1Label;
		public VarCom10.TVLabel BankLabel;
		public VarCom10.TVLabel DateOfReceiptLabel;
		public VarCom10.TVLabel DeliveryDateLabel;
		public VarCom10.TVLabel DetailForDirectDebitLabel;
		public VarCom10.TVLabel DetailsForPaymentLabel;
		public VarCom10.TVLabel DueDateLabel;
		public VarCom10.TVLabel EELabel;
		public VarCom10.TVLabel ESRNumberLabel;
		public VarCom10.TVLabel ExcludeCentralizedPayment1Label;
		public VarCom10.TVLabel ExcludeCentralizedPaymentLabel;
		public VarCom10.TVLabel FPLabel;
		public VarCom10.TVLabel GTU01Label;
		public VarCom10.TVLabel GTU02Label;
		public VarCom10.TVLabel GTU03Label;
		public VarCom10.TVLabel GTU04Label;
		public VarCom10.TVLabel GTU05Label;
		public VarCom10.TVLabel GTU06Label;
		public VarCom10.TVLabel GTU07Label;
		public VarCom10.TVLabel GTU08Label;
		public VarCom10.TVLabel GTU09Label;
		public VarCom10.TVLabel GTU10Label;
		public VarCom10.TVLabel GTU11Label;
		public VarCom10.TVLabel GTU12Label;
		public VarCom10.TVLabel GTU13Label;
		public VarCom10.TVLabel GTULabel;
		public VarCom10.TVLabel I42Label;
		public VarCom10.TVLabel I63Label;
		public VarCom10.TVLabel IedLabel;
		public VarCom10.TVLabel IndicatorsLabel;
		public VarCom10.TVLabel KsefNumberLabel;
		public VarCom10.TVLabel KsefNumberTypeLabel;
		public VarCom10.TVLabel MKLabel;
		public VarCom10.TVLabel MPPLabel;
		public VarCom10.TVLabel MRTLabel;
		public VarCom10.TVLabel MRUZLabel;
		public VarCom10.TVLabel PCCodeLabel;
		public VarCom10.TVLabel PersonalAccountLabel;
		public VarCom10.TVLabel ROLabel;
		public VarCom10.TVLabel SWLabel;
		public VarCom10.TVLabel TPLabel;
		public VarCom10.TVLabel TTDLabel;
		public VarCom10.TVLabel TTWNTLabel;
		public VarCom10.TVLabel TaxDateLabel;
		public VarCom10.TVLabel TaxRateIsInverseVLabel;
		public VarCom10.TVLabel TaxcorrectionLabel;
		public VarCom10.TVLabel TypeOfPament1Label;
		public VarCom10.TVLabel TypeOfPaymentLabel;
		public VarCom10.TVLabel UserNumberLabel;
		public VarCom10.TVLabel VATCheckStaticText;
		public VarCom10.TVLabel VATRRLabel;
		public VarCom10.TVLabel WstoeeLabel;
		public VarCom10.TVLabel TaxCodeDescriptionPanel;
		public VarCom10.TVLabel TermOfPaymentDescriptionPanel;
		public VarCom10.TVMemo NoteMemo;
		public VarCom10.TVNumberField AmountNumberField;
		/// <summary>
		/// Integer-only field whose Leave event is forwarded to the state.
		/// </summary>
		public VarCom10.TVNumberField NumberOfRatesNumberField;
		/// <summary>
		/// Copies its decimal places from the amount panel's rate field during InitializeComponent.
		/// </summary>
		public VarCom10.TVNumberField TaxRateNumberField;
		public VarCom10.TVNumberField VatNumberField;
		public VarCom10.TVObjectDetails ChartOfAccountsObjectDetails;
		public VarCom10.TVObjectDetails CustomerObjectDetails;
		/// <summary>
		/// Docked to the top at 280 pixels, it holds the pages in this order: Detail, Payment,
		/// Instalments, Address, Delivery address, Dunning address, JPK VAT, Additional. It opens
		/// on the first page.
		/// </summary>
		public VarCom10.TVPageControl PageControl1;
		/// <summary>
		/// Docked to the top after the two side panels were added, so it lies below them on the
		/// payment page.
		/// </summary>
		public VarCom10.TVPanel BankPanel;
		public VarCom10.TVPanel CorrectionDocumentPanel;
		public VarCom10.TVPanel PayableSpecificPanel;
		public VarCom10.TVPanel PaymentTermsPanel;
		public VarCom10.TVPanel ReceivableSpecificPanel;
		public VarCom10.TVPanel TermsOfPaymentPercentPanel;
		public VarCom10.TVLabel VatPercentPanel;
		/// <summary>
		/// Hidden, with its module set to InvoiceOrCreditNoteTransaction and this panel as its
		/// ParentControl.
		/// </summary>
		public VarCom10.TVTranslator VTranslator1;
	}
}
