// Replacement of the VarCom10 library for this module: the editable variant of the callback list state.
namespace VarCom10 {
	public partial class NewCallbackListState<TData, TCallback, TExtra> : VarCom10.CallbackListState<TData, TCallback, TExtra> {
		public NewCallbackListState() { }
		public NewCallbackListState(VarCom10.VDocumentController controller, VarCom10.VStateGrid grid) : base(controller, grid) { }
	}
}
