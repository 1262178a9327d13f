// Replacement of the VarCom10 library for this module: the events a document or state sends to a state (VState.NotifyState).
namespace VarCom10 {
	public enum StateEvents {
		// Not 0: the invoice detail state drops event 0, but takes the numpad + key (its input loop).
		VK_ADD_KEY_PRESSED_EVENT = 1,
		CHECKCOMPANY_EVENT = 2,
	}
}
