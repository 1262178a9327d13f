using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace NomledgerComponents {
	public partial class TVForeignAmountRateBaseAmountPanel : System.Windows.Forms.UserControl {
		public void GetAmount(ref BaseWrapper.VFixed a0) { }
		public FrameworkWrapper.VCurrency GetEnteredCurrency() { return default; }
		public FrameworkWrapper.ConversionRate GetConversionRate() { return default; }
		public void GetBaseAmount(ref BaseWrapper.VFixed a0) { }
		public void SetAmount(BaseWrapper.VFixed a0) { }
		public void SetBaseCurrency(FrameworkWrapper.VCurrency a0) { }
		public void SetState(NomledgerComponents.IForeignAmountRateBaseAmountInvoiceOrCreditNoteDetailState state) { }
		public void SetEnteredCurrency(FrameworkWrapper.VCurrency a0) { }
		public void Reload() { }
		public VarCom10.TVNumberField BaseAmountEdit;
		public VarCom10.TVNumberField RateEdit;
		public VarCom10.TVEdit BaseCurrencyText;
	}
}
