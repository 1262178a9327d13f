// Replacement of the NomledgerHelpers library for this module: the accounting state asked for without a company or financial year.
using System;

namespace NomledgerHelpers {
	public partial class VAccountingStateHelperException : Exception {
		public VAccountingStateHelperException(string message) : base(message) { }
	}
}
