// Replacement of the VarCom10 library for this module: thrown by a string list asked for an entry it does not have.
namespace VarCom10 {
	public partial class StringListException : System.Exception {
		public StringListException() { }
		public StringListException(string message) : base(message) { }
	}
}
