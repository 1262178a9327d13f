// Replacement of the NomledgerComponents library for this module: what the foreign amount panel asks of and tells the detail state.
using BaseWrapper;
using FrameworkWrapper;

namespace NomledgerComponents {
	public partial interface IForeignAmountRateBaseAmountInvoiceOrCreditNoteDetailState {
		/// <summary>The rate from one currency to the other at the state's rate date.</summary>
		ConversionRate GetRateStruct(VCurrency fromCurrency, VCurrency toCurrency);
		VCurrency GetBaseCurrency();
		VarCom10.VDocumentController GetDocumentController();
		void ForeignCurrencyChanged(VCurrency currency);
		void ForeignAmountChanged(VFixed amount);
		void ForeignAmountEditExit(VFixed amount);
		NomledgerWrapper.FinanceSetupShort GetFinanceSetupShort();
		void SetOnlyOneCurrencyRateException(bool value);
		void SetRateExceptionThrown(bool value);
	}
}
