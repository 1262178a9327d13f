// Replacement of the VarCom10 library for this module: the object a state shows, taken from its navigator's selection.
namespace VarCom10 {
	public partial class VDataSource<T> {
		private readonly VState mOwner;
		public VDataSource(VState owner) { mOwner = owner; }
		/// <summary>The navigator's selected object, default when there is none or it is no T.</summary>
		public T GetSelected() { return mOwner.mNavigator?.GetSelected() is T t ? t : default(T); }
		/// <summary>The navigator's selected row with its extra data (e.g. the batch totals).</summary>
		public T GetSelectedData() { return mOwner.mNavigator?.GetSelectedData() is T t ? t : default(T); }
	}
}
