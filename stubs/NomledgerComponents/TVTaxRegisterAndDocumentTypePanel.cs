using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace NomledgerComponents {
	public partial class TVTaxRegisterAndDocumentTypePanel : System.Windows.Forms.UserControl {
		public void SetWithoutTaxRegister(bool a0) { }
		public bool IsDocumentTypeChanged() { return default; }
		public void SetDocumentCategory(PersonalAccWrapper.TransactionCategoryEnum a0) { }
		public void FocusFirstField() { }
		public BaseWrapper.ObjectID GetOidTaxRegister() { return default; }
		public void GetDocumentType(ref NomledgerWrapper.DocumentType a0) { }
		public void SetCompanyShort(FrameworkWrapper.CompanyShort a0) { }
		public void SetTaxRegister(object a0) { }
	}
}
