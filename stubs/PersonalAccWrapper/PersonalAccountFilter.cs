using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace PersonalAccWrapper {
	public partial class PersonalAccountFilter : System.IDisposable {
		public void SetCode(BaseWrapper.VString a0) { }
		public void SetPersonalAccountType(PersonalAccWrapper.PersonalAccountTypeEnum a0) { }
		public void SetCompany(FrameworkWrapper.CompanyShort a0) { }
		public void SetFillIban(bool a0) { }
		public void SetUStID(BaseWrapper.VString a0) { }
		public void SetFillUStID(bool a0) { }
		public void SetMemberNumber(BaseWrapper.VString a0) { }
		public void SetFillMemberNumber(bool a0) { }
		public void Dispose() { }
	}
}
