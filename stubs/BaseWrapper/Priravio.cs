// Replacement of the BaseWrapper library for this module: the session (its current user; it runs on its own, not inside a host program, and writes no translations).
using System.Linq;

namespace BaseWrapper {
	public partial class Priravio {
		private static readonly Priravio sInstance = new Priravio();
		private int? mUserID;

		public static Priravio Instance() { return sInstance; }

		/// <summary>The user of the session: the first of data/users.tsv.</summary>
		public int GetUserID() {
			if (!mUserID.HasValue) mUserID = Stubs.Store.Table("users").Select(r => r.GetInt("Id")).FirstOrDefault();
			return mUserID.Value;
		}

		public bool IsRunningInSemiramis() { return false; }
		public bool IsWritingTranslation() { return false; }
	}
}
