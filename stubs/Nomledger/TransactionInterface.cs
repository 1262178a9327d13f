using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace Nomledger {
	public partial interface TransactionInterface {
		void SetUnfinished(bool a0);
		void Cancel();
		bool IsCancellable();
	}
}
