// Replacement of the VPersonalAccountDialogs library for this module: chooses an archived e-invoice of the company (einvoices table).
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PersonalAccWrapper;
using Stubs;

namespace VPersonalAccountDialogs {
	public partial class TVSelectEInvoiceForm : VarCom10.TVForm {
		public DataGridView EInvoiceGrid;
		public Button OkButton;
		private string mCompanyId = "";
		private List<Record> mRows = new List<Record>();
		private EInvoice mSelected;

		public TVSelectEInvoiceForm() {
			OkButton = DialogLayout.Init(this, "Select e-invoice", 560, 300, true);
			EInvoiceGrid = DialogLayout.Grid(this, OkButton, "File", "VAT id", "Reference", "Date", "Amount");
			OkButton.Click += (s, e) => {
				if (EInvoiceGrid.CurrentRow == null) return;
				mSelected = new EInvoice(mRows[EInvoiceGrid.CurrentRow.Index].Get("FileName"));
				DialogResult = DialogResult.OK;
			};
			Shown += (s, e) => {
				// Rows without a CompanyId belong to every company.
				mRows = Store.Where("einvoices", r => r.Get("CompanyId") == "" || r.Get("CompanyId") == mCompanyId).ToList();
				EInvoiceGrid.Rows.Clear();
				foreach (Record r in mRows) EInvoiceGrid.Rows.Add(r.Get("FileName"), r.Get("UStID"), r.Get("ReferenceNumber"), r.Get("DocumentDate"), r.Get("Amount"));
			};
		}

		public void Init(FrameworkWrapper.CompanyShort company) { mCompanyId = company == null ? "" : (string)company.ObjectID; }

		public EInvoice GetSelectedEInvoice() { return mSelected; }
		public EInvoiceArchive GetEInvoiceArchive() { return new EInvoiceArchive(mSelected); }
	}
}
