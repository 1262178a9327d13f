// Replacement of the PersonalAccWrapper library for this module: the copyable base of a personal account entry's open item.
using System;
using BaseWrapper;

namespace PersonalAccWrapper {
	public partial class PersonalAccountEntryOpenItem_BaseWrapper : IDisposable {
		/// <summary>Copies every value of another open item into this one.</summary>
		public void Assign(BWBoInterface other) {
			PersonalAccountEntryOpenItem o = other as PersonalAccountEntryOpenItem;
			if (o != null && this is PersonalAccountEntryOpenItem self) self.CopyFrom(o);
		}
		public void Dispose() { }
	}
}
