// Replacement of the VarCom10 library for this module: the events a document or state sends to a state (VState.NotifyState).
namespace VarCom10 {
	public enum StateEvents {
		VK_ADD_KEY_PRESSED_EVENT = 0,
		CHECKCOMPANY_EVENT = 1,
	}
}
