// Replacement of the BaseWrapper library for this module: a program error (or the module's "Cancel" signal).
using System;

namespace BaseWrapper {
	public partial class InternalException : Exception {
		public InternalException(string message) : base(message) { }
		public InternalException() : base("Internal error") { }
	}
}
