using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace VPersonalAccStringLists {
	public partial class PaymentTypeStringList : VarCom10.TVStringList {
		public string GetString(PersonalAccWrapper.PaymentTypeEnum paymentType) { return default; }
		public PersonalAccWrapper.PaymentTypeEnum GetEnum(string text) { return default; }
	}
}
