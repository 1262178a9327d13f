// Replacement of the BaseWrapper library for this module: a program error (or the module's "Cancel" signal).
using System;

namespace BaseWrapper {
	public partial class InternalException : Exception {
		public InternalException(string message) : base(message) { }
		public InternalException() : base("Cancel") { }
		/// <summary>Whether this is the module's cancel (no message, or "Cancel") rather than a program error.</summary>
		public bool IsCancel { get { return Message == "Cancel"; } }
	}
}
