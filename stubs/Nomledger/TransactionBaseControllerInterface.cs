using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace Nomledger {
	public partial interface TransactionBaseControllerInterface {
		public enum Loop {
			LOOP_DOCUMENT_TYPE = 0,
			LOOP_PERSONAL_ACCOUNT = 1,
			LOOP_TRANSACTION_DATE = 2,
			LOOP_DOCUMENT_DATE = 3,
			LOOP_REFERENCE_NUMBER = 4,
			LOOP_TRANSACTION_TYPE = 5,
		}
	}
}
