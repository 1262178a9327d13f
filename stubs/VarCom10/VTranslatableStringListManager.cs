// Replacement of the VarCom10 library for this module: the program's shared translatable texts (kept as designed).
namespace VarCom10 {
	public partial class VTranslatableStringListManager {
		private static VTranslatableStringListManager sManager;
		private FrameworkWrapper.TTntStringList mTransactionStringList;
		public static VarCom10.VTranslatableStringListManager GetManager() { return sManager ?? (sManager = new VTranslatableStringListManager()); }
		/// <summary>Texts of the transaction documents; 0 asks whether to open the open batches.</summary>
		public FrameworkWrapper.TTntStringList GetTransactionStringList() {
			if (mTransactionStringList == null) {
				mTransactionStringList = new FrameworkWrapper.TTntStringList();
				mTransactionStringList.Add("There are open batches. Do you want to open the batch list?");
			}
			return mTransactionStringList;
		}
	}
}
