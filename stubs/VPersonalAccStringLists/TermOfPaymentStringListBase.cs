using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace VPersonalAccStringLists {
	public partial class TermOfPaymentStringListBase : VarCom10.TVStringList {
		public PersonalAccWrapper.TermOfPayment GetObject(string a0) { return default; }
		public PersonalAccWrapper.TermOfPayment GetObject(ref int a0) { return default; }
		public string GetStringByOid(BaseWrapper.ObjectID oid) { return default; }
	}
}
