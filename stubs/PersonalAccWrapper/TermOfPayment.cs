using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace PersonalAccWrapper {
	public partial class TermOfPayment : System.IDisposable {
		public PersonalAccWrapper.PaymentTypeEnum GetPaymentType() { return default; }
		public bool IsInstalmentByAmountPaymentCondition() { return default; }
		public BaseWrapper.ObjectID GetObjectID() { return default; }
		public BaseWrapper.VFixed GetPercentDiscount(BaseWrapper.VDate a0, BaseWrapper.VDate a1) { return default; }
		public bool IsNew() { return default; }
		public TermOfPayment(PersonalAccWrapper.TermOfPayment a0) { }
		public BaseWrapper.VString GetCode() { return default; }
		public BaseWrapper.VString GetLocalizedDescription() { return default; }
		public void Dispose() { }
	}
}
