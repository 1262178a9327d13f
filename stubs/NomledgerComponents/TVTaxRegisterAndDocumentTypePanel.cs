// Replacement of the NomledgerComponents library for this module: the document type (and, where the jurisdiction keeps them,
// the tax register) a transaction is entered under; both lists follow the company and the receivable/payable side (tables documenttypes, taxregisters).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BaseWrapper;
using FrameworkWrapper;
using NomledgerWrapper;
using PersonalAccWrapper;
using Stubs;
using VarCom10;

namespace NomledgerComponents {
	public partial class TVTaxRegisterAndDocumentTypePanel : UserControl {
		public TVComboBox DocumentTypeComboBox = new TVComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
		public TVComboBox TaxRegisterComboBox = new TVComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
		public Label TaxRegisterLabel;
		/// <summary>The user left the document type box.</summary>
		public event EventHandler DocumentTypeExit;

		private string mOidCompany = "";
		private bool mReceivable = true, mWithoutTaxRegister;
		private List<DocumentType> mDocumentTypes = new List<DocumentType>();
		private List<Record> mTaxRegisters = new List<Record>();
		private string mDocumentTypeAtEnter = "";

		public TVTaxRegisterAndDocumentTypePanel() {
			Height = 2 * PanelLayout.RowHeight;
			Width = PanelLayout.LabelWidth + PanelLayout.FieldWidth;
			PanelLayout.Add(this, "Document type", DocumentTypeComboBox, 0);
			PanelLayout.Add(this, "Tax register", TaxRegisterComboBox, 1);
			TaxRegisterLabel = Controls.OfType<Label>().Last();
			DocumentTypeComboBox.Enter += delegate { mDocumentTypeAtEnter = SelectedDocumentTypeId(); };
			DocumentTypeComboBox.Leave += delegate { if (DocumentTypeExit != null) DocumentTypeExit(this, EventArgs.Empty); };
		}

		public void SetDocumentCategory(TransactionCategoryEnum category) {
			bool receivable = category == TransactionCategoryEnum.AR_INVOICE || category == TransactionCategoryEnum.AR_CREDITNOTE;
			if (receivable == mReceivable && DocumentTypeComboBox.Items.Count > 0) return;
			mReceivable = receivable;
			Fill();
		}

		public void SetCompanyShort(CompanyShort company) {
			mOidCompany = company == null ? "" : (string)company.ObjectID;
			Fill();
		}

		/// <summary>Lists the company's document types and tax registers of the side; the first of each is selected.</summary>
		private void Fill() {
			mDocumentTypes = DocumentType.GetDocumentTypes(mOidCompany, mReceivable);
			DocumentTypeComboBox.Items.Clear();
			DocumentTypeComboBox.Items.AddRange(mDocumentTypes.Select(d => (object)d.ToString()).ToArray());
			DocumentTypeComboBox.SelectedIndex = mDocumentTypes.Count > 0 ? 0 : -1;
			mDocumentTypeAtEnter = SelectedDocumentTypeId();
			mTaxRegisters = Store.Where("taxregisters", r => r.Get("CompanyId") == mOidCompany && r.GetBool("Receivable") == mReceivable).ToList();
			TaxRegisterComboBox.Items.Clear();
			TaxRegisterComboBox.Items.AddRange(mTaxRegisters.Select(r => (object)(r.Get("Code") + " - " + r.Get("Description"))).ToArray());
			TaxRegisterComboBox.SelectedIndex = mTaxRegisters.Count > 0 ? 0 : -1;
		}

		private string SelectedDocumentTypeId() {
			int index = DocumentTypeComboBox.SelectedIndex;
			return index < 0 ? "" : mDocumentTypes[index].Id;
		}

		/// <summary>The selected document type (a new, empty one when none).</summary>
		public void GetDocumentType(ref DocumentType documentType) {
			int index = DocumentTypeComboBox.SelectedIndex;
			documentType = index < 0 ? new DocumentType() : new DocumentType(mDocumentTypes[index]);
		}

		/// <summary>Selects the document type of a stored transaction (an empty or unknown id selects the first).</summary>
		public void SetDocumentType(ObjectID oid) {
			int index = mDocumentTypes.FindIndex(d => d.Id == (string)oid);
			DocumentTypeComboBox.SelectedIndex = index >= 0 ? index : (mDocumentTypes.Count > 0 ? 0 : -1);
			mDocumentTypeAtEnter = SelectedDocumentTypeId();
		}

		/// <summary>True when the user chose another document type since entering the box.</summary>
		public bool IsDocumentTypeChanged() { return SelectedDocumentTypeId() != mDocumentTypeAtEnter; }

		public void SetWithoutTaxRegister(bool without) {
			mWithoutTaxRegister = without;
			TaxRegisterComboBox.Visible = TaxRegisterLabel.Visible = !without;
		}

		/// <summary>The selected tax register ("" without registers).</summary>
		public ObjectID GetOidTaxRegister() {
			int index = TaxRegisterComboBox.SelectedIndex;
			return new ObjectID(mWithoutTaxRegister || index < 0 ? "" : mTaxRegisters[index].Id);
		}

		/// <summary>Selects a register by id or code; one the list does not hold is refused with a VException.</summary>
		public void SetTaxRegister(object register) {
			string key = register == null ? "" : register.ToString();
			int index = mTaxRegisters.FindIndex(r => r.Id == key || r.Get("Code") == key);
			if (index < 0) throw new VException("TaxRegister", 1, "The tax register '" + key + "' is not kept for this company and side.");
			TaxRegisterComboBox.SelectedIndex = index;
		}

		public void FocusFirstField() { DocumentTypeComboBox.Focus(); }
	}
}
