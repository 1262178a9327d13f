// Replacement of the Nomledger library for this module: the controller of a transaction entry form. The state machine, the main
// window's commands, the company box, the string lists and the parameters are the VarCom10 controller's.
namespace Nomledger {
	public partial class TransactionBaseController : VarCom10.VDocumentController {
		protected TransactionBaseController(VarCom10.TVDocument document) : base(document) { }
	}
}
