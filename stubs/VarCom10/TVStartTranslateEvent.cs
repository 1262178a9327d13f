// Replacement of the VarCom10 library for this module: the event a translator raises when a translation starts.
namespace VarCom10 {
	public delegate void TVStartTranslateEvent(object sender, string Module);
}
