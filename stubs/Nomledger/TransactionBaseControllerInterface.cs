// Replacement of the Nomledger library for this module: the input-loop choices of a transaction controller.
namespace Nomledger {
	/// <summary>The controller of a transaction entry form; Loop names the field the cursor loops back to.</summary>
	public partial interface TransactionBaseControllerInterface {
		public enum Loop {
			LOOP_DOCUMENT_TYPE = 0,
			LOOP_PERSONAL_ACCOUNT = 1,
			LOOP_TRANSACTION_DATE = 2,
			LOOP_DOCUMENT_DATE = 3,
			LOOP_REFERENCE_NUMBER = 4,
			LOOP_TRANSACTION_TYPE = 5,
		}
	}
}
