// Replacement of the VPersonalAccStringLists library for this module: the users (users table); index 0 stands for any user.
using Stubs;

namespace VPersonalAccStringLists {
	public partial class UserStringList : VarCom10.TVStringList {
		public UserStringList() { Reload(); }

		protected override void Fill() {
			Add("", null);
			foreach (Record user in Store.Table("users")) Add(user.Get("Name"), user.Id);
		}

		/// <summary>The id of the user at index (null for index 0).</summary>
		public object GetObject(ref int index) { return GetObjectAt(index); }
	}
}
