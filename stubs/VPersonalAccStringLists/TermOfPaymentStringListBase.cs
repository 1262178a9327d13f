// Replacement of the VPersonalAccStringLists library for this module: the terms of payment of the current company (termsofpayment table), by code.
using System.Linq;
using System.Windows.Forms;
using BaseWrapper;
using PersonalAccWrapper;

namespace VPersonalAccStringLists {
	/// <summary>Lists the terms of the company of the document in use and follows it when it changes; entry 0 is empty when asked for.</summary>
	public partial class TermOfPaymentStringListBase : VarCom10.TVStringList {
		private readonly bool mWithEmpty, mWithInstalments;
		private string mCompanyId;

		public TermOfPaymentStringListBase(bool withEmpty, bool withInstalments) {
			mWithEmpty = withEmpty;
			mWithInstalments = withInstalments;
			Update(null);
		}

		/// <summary>The company of the document form holding control (else of the first open document), else the user's company setting.</summary>
		internal static string CurrentCompanyId(Control control) {
			VarCom10.TVDocument document = control?.FindForm() as VarCom10.TVDocument ?? Application.OpenForms.OfType<VarCom10.TVDocument>().FirstOrDefault();
			FrameworkWrapper.CompanyShort company = document?.GetDocumentController()?.GetCurrentCompany();
			return company != null ? (string)company.ObjectID : FrameworkWrapper.Setting.GetUserSetting("Company");
		}

		/// <summary>Refills the list when the current company (seen from control) is another than the listed one; true when it did.</summary>
		public bool Update(Control control) {
			string id = CurrentCompanyId(control);
			if (id == mCompanyId) return false;
			mCompanyId = id;
			Reload();
			return true;
		}

		protected override void Fill() {
			if (mWithEmpty) Add("", null);
			foreach (TermOfPayment term in TermOfPayment.GetTermsOfPayment(mCompanyId))
				if (mWithInstalments || !term.IsInstalmentByAmountPaymentCondition()) Add(term.GetCode(), term);
		}

		/// <summary>The term shown as text; an unknown text throws InternalException.</summary>
		public TermOfPayment GetObject(string text) { Update(null); return (TermOfPayment)GetObjectOf((text ?? "").Trim()); }
		public TermOfPayment GetObject(ref int index) { Update(null); return (TermOfPayment)GetObjectAt(index); }

		/// <summary>The index of the term with the object id, -1 when it is not listed.</summary>
		public int GetIndexByOid(ObjectID oid) {
			string id = oid;
			return mObjects.FindIndex(o => o != null && (string)((TermOfPayment)o).GetObjectID() == id);
		}

		/// <summary>The text of the term with the object id; an unlisted one throws VException.</summary>
		public string GetStringByOid(ObjectID oid) {
			Update(null);
			int i = GetIndexByOid(oid);
			if (i < 0) throw new VException("StringList", 4, "The term of payment is not one of the company.");
			return Strings[i];
		}
	}
}
