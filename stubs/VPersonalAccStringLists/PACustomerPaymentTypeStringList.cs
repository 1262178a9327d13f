using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace VPersonalAccStringLists {
	public partial class PACustomerPaymentTypeStringList : VarCom10.TVStringList {
		public int GetIndex(PersonalAccWrapper.PaymentTypeEnum a0) { return default; }
		public PersonalAccWrapper.PaymentTypeEnum GetEnum(int index) { return default; }
	}
}
