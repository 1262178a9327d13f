using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace PersonalAccWrapper {
	public partial class PersonalAccountShort : System.IDisposable {
		public bool IsNew() { return default; }
		public bool IsCustomer() { return default; }
		public BaseWrapper.ObjectID GetObjectID() { return default; }
		public bool IsOneOffAccount() { return default; }
		public PersonalAccWrapper.PersonalAccount GetPersonalAccount() { return default; }
		public PersonalAccountShort(PersonalAccWrapper.PersonalAccountShort a0) { }
		public PersonalAccountShort() { }
		public string GetShortAddress() { return default; }
		public PersonalAccWrapper.PersonalAccountAddress GetPersonalAccountAddress() { return default; }
		public BaseWrapper.VString GetCode() { return default; }
		public void Assign(PersonalAccWrapper.PersonalAccountShort other) { }
		public void Assign(PersonalAccWrapper.PersonalAccount other) { }
		public void Dispose() { }
	}
}
