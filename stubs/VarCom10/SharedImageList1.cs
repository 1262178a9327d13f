// Replacement of the VarCom10 library for this module: the component through which forms reach the shared image lists.
using System.ComponentModel;

namespace VarCom10 {
	public partial class SharedImageList1 : SharedImageLists {
		private static SharedImageList1 sShared;

		public SharedImageList1(IContainer container) { container?.Add(this); }

		/// <summary>The one instance all forms share.</summary>
		public SharedImageLists GetSharedImageLists() { return sShared ?? (sShared = new SharedImageList1(null)); }
	}
}
