// Replacement of the VarCom10 library for this module: the commands a list frame's actions give its state.
namespace VarCom10 {
	public partial class VListController {
		private readonly VState mState;
		public VListController(VState state) { mState = state; }
		public void NextPage() { Run(() => mState.NextState(StateNavigation.NEXT_STATE)); }
		public void Delete() { Run(mState.Delete); }
		public void Create() { Run(mState.Create); }
		private void Run(System.Action action) {
			if (mState.mDocumentController != null) mState.mDocumentController.Run(action);
			else action();
		}
	}
}
