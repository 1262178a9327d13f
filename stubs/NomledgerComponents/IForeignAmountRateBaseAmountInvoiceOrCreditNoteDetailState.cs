using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace NomledgerComponents {
	public partial interface IForeignAmountRateBaseAmountInvoiceOrCreditNoteDetailState {
	}
}
