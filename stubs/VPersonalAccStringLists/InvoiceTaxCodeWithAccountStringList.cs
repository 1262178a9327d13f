// Replacement of the VPersonalAccStringLists library for this module: the tax codes an invoice or credit note may use.
using BaseWrapper;
using NomledgerWrapper;

namespace VPersonalAccStringLists {
	/// <summary>The valid tax codes of the input or output side; normal codes always, EC sale, EC purchase, manual and
	/// use-tax codes (TaxCode.GetKind) only while the list is set to offer them.</summary>
	public partial class InvoiceTaxCodeWithAccountStringList : NomledgerStringLists.ValidTaxCodeWithAccountStringList {
		private bool mWithECSale, mWithECPurchase, mWithManual, mWithUseTax;

		/// <summary>inputTax: the purchase side (tax type 0). The receivable flag and the ledger don't narrow the choice here:
		/// the store keeps tax codes per company; entry 0 is always the empty code.</summary>
		public InvoiceTaxCodeWithAccountStringList(bool inputTax, bool receivable, VDate taxDate, ObjectID oidCompany, ObjectID oidLedger, bool withEmpty)
			: base(oidCompany, inputTax, taxDate) { }

		public InvoiceTaxCodeWithAccountStringList(InvoiceTaxCodeWithAccountStringList other) : base(other.mOidCompany, other.mInputTax, other.mTaxDate) {
			mWithECSale = other.mWithECSale; mWithECPurchase = other.mWithECPurchase; mWithManual = other.mWithManual; mWithUseTax = other.mWithUseTax;
			Reload();
			foreach (object code in other.mObjects) if (code != null) AddTaxCode((TaxCode)code);
		}

		protected override bool Accept(TaxCode code) {
			if (!base.Accept(code)) return false;
			switch (code.GetKind()) {
				case "ECSALE": return mWithECSale;
				case "ECPURCHASE": return mWithECPurchase;
				case "MANUAL": return mWithManual;
				case "USETAX": return mWithUseTax;
				default: return true;
			}
		}

		private void Set(ref bool flag, bool value) {
			if (flag == value) return;
			flag = value;
			Reload();
		}

		public void SetWithECSale(bool with) { Set(ref mWithECSale, with); }
		public void SetWithECPurchase(bool with) { Set(ref mWithECPurchase, with); }
		public void SetWithManual(bool with) { Set(ref mWithManual, with); }
		public void SetWithUseTax(bool with) { Set(ref mWithUseTax, with); }

		/// <summary>The index of the code shown as text; an unlisted one throws VException.</summary>
		public new int GetIndex(string text) {
			int i = IndexOf(text);
			if (i < 0) throw new VException("StringList", 3, "The tax code " + text + " is not allowed here.");
			return i;
		}

		/// <summary>The listed code with the object id; an unlisted one throws InternalException.</summary>
		public void GetTaxCodeByOid(ref TaxCode code, ObjectID oid) {
			string id = oid;
			GetTaxCode(ref code, FindIndex(o => ((TaxCode)o).Id == id));
		}
	}
}
