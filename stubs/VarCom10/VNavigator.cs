// Replacement of the VarCom10 library for this module: access to the state whose selection another state follows.
namespace VarCom10 {
	public partial class VNavigator {
		private readonly VState mState;
		public VNavigator(VState state) { mState = state; }
		public VState GetState() { return mState; }
		public object GetSelected() { return mState.GetSelectedObject(); }
		public object GetSelectedData() { return mState.GetSelectedDataObject(); }
		public bool IsCreateable() { return mState.IsCreateable(); }
		public void Save() { mState.Save(); }
		public bool IsFirst() { return mState.IsFirstItem(); }
		public bool IsLast() { return mState.IsLastItem(); }
		public void First() { mState.FirstItem(); }
		public void Previous() { mState.PreviousItem(); }
		public void Next() { mState.NextItem(); }
		public void Last() { mState.LastItem(); }
		public void ItemSaved(object bo) { mState.ItemSaved(bo); }
		public void ItemDeleted(object bo) { mState.ItemDeleted(bo); }
	}
}
