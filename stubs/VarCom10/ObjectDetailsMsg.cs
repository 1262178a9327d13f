// Replacement of the VarCom10 library for this module: messages an object details link sends to the window it opened.
namespace VarCom10 {
	public enum ObjectDetailsMsg {
		ODMSG_USER = 0,
	}
}
