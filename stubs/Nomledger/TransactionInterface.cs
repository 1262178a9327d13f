// Replacement of the Nomledger library for this module: what the controller asks of a transaction state.
namespace Nomledger {
	/// <summary>A state that holds a transaction which can be saved as unfinished and cancelled.</summary>
	public partial interface TransactionInterface {
		void SetUnfinished(bool unfinished);
		void Cancel();
		bool IsCancellable();
	}
}
