using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace NomledgerWrapper {
	public partial class SequenceNoMapping {
		public static NomledgerWrapper.CompleteType IsNumberComplete(BaseWrapper.ObjectID a0, NomledgerWrapper.DocumentType a1, PersonalAccWrapper.TransactionCategoryEnum a2) { return default; }
		public static BaseWrapper.NativeString GetNextSequenceNumber(NomledgerWrapper.FinancialYear financialYear, NomledgerWrapper.DocumentType documentType, PersonalAccWrapper.TransactionCategoryEnum category, BaseWrapper.VDate date) { return default; }
	}
}
