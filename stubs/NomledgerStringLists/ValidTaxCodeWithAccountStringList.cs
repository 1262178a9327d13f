// Replacement of the NomledgerStringLists library for this module: the tax codes of a company that have an account on the
// input or output side and are valid at the tax date; entry 0 (" ") stands for no tax code. Filled on construction and by Reload().
using System.Linq;
using BaseWrapper;
using NomledgerWrapper;

namespace NomledgerStringLists {
	public partial class ValidTaxCodeWithAccountStringList : VarCom10.TVStringList {
		protected string mOidCompany = "";
		protected bool mInputTax;
		protected VDate mTaxDate = new VDate();

		public ValidTaxCodeWithAccountStringList() { }
		public ValidTaxCodeWithAccountStringList(string oidCompany, bool inputTax, VDate taxDate) {
			mOidCompany = oidCompany ?? "";
			mInputTax = inputTax;
			mTaxDate = new VDate(taxDate);
			Reload();
		}

		/// <summary>Whether the list offers the code; subclasses add their own conditions.</summary>
		protected virtual bool Accept(TaxCode code) {
			return (mInputTax ? code.IsInput() : code.IsOutput()) && code.IsValidAt(mTaxDate);
		}

		protected override void Fill() {
			Add(" ", null);
			foreach (TaxCode code in TaxCode.GetTaxCodes(mOidCompany).Where(Accept).OrderBy(c => c.GetCode())) AddCode(code);
		}

		private void AddCode(TaxCode code) {
			code.SetDate(mTaxDate);
			Add(code.ToString(), code);
		}

		public bool IsInputTax() { return mInputTax; }

		/// <summary>Moves the list to another tax date: the codes valid then, the rates of then.</summary>
		public void SetTaxDate(VDate taxDate) {
			mTaxDate = new VDate(taxDate);
			Reload();
		}

		/// <summary>The code at index (an empty code for entry 0), its rate looked up at the list's tax date.</summary>
		public void GetTaxCode(ref TaxCode code, int index) {
			TaxCode found = (TaxCode)GetObjectAt(index);
			code = found == null ? new TaxCode() : new TaxCode(found);
		}

		public int GetIndexOf(TaxCode code) {
			return code == null || code.IsNew() ? 0 : FindIndex(o => ((TaxCode)o).Id == code.Id);
		}

		/// <summary>The index of the code with that id, -1 when the list does not hold it.</summary>
		public int GetIndexByOid(ObjectID oid) {
			EnsureFilled();
			return mObjects.FindIndex(o => o is TaxCode t && t.Id == (string)oid);
		}

		/// <summary>Appends code when the list does not hold it yet.</summary>
		public void AddTaxCode(TaxCode code) {
			EnsureFilled();
			if (code == null || code.IsNew() || mObjects.Any(o => o is TaxCode t && t.Id == code.Id)) return;
			AddCode(new TaxCode(code));
		}
	}
}
