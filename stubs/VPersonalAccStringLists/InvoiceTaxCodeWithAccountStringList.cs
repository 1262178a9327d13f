using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace VPersonalAccStringLists {
	public partial class InvoiceTaxCodeWithAccountStringList : NomledgerStringLists.ValidTaxCodeWithAccountStringList {
		public void GetTaxCode(ref NomledgerWrapper.TaxCode a0, int a1) { }
		public void SetWithECSale(bool a0) { }
		public int IndexOf(string a0) { return default; }
		public string GetString(ref int a0) { return default; }
		public InvoiceTaxCodeWithAccountStringList(VPersonalAccStringLists.InvoiceTaxCodeWithAccountStringList a0) { }
		public InvoiceTaxCodeWithAccountStringList(bool a0, bool a1, BaseWrapper.VDate a2, BaseWrapper.ObjectID a3, BaseWrapper.ObjectID a4, bool a5) { }
		public bool IsInputTax() { return default; }
		public void SetTaxDate(BaseWrapper.VDate a0) { }
		public void SetWithECPurchase(bool a0) { }
		public void SetWithManual(bool a0) { }
		public void SetWithUseTax(bool a0) { }
		public int GetIndex(string a0) { return default; }
		public int GetIndexOf(NomledgerWrapper.TaxCode a0) { return default; }
		public void GetTaxCodeByOid(ref NomledgerWrapper.TaxCode a0, BaseWrapper.ObjectID a1) { }
	}
}
