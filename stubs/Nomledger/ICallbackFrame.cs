// Replacement of the Nomledger library for this module: the frame of a transaction list state.
namespace Nomledger {
	/// <summary>A frame that shows a transaction list: the state fills its grid.</summary>
	public partial interface ICallbackFrame {
		VarCom10.VStateGrid GetGrid();
	}
}
