// Replacement of the PersonalAccWrapper library for this module: the short form of a customer or supplier (id, code, type, short address) as lists and entries keep it.
using System;
using BaseWrapper;
using Stubs;

namespace PersonalAccWrapper {
	public partial class PersonalAccountShort : IDisposable {
		internal Record R;

		public PersonalAccountShort() { R = new Record(); }
		public PersonalAccountShort(PersonalAccountShort other) { R = new Record(other?.R ?? new Record()); }
		internal PersonalAccountShort(Record r) { R = new Record(r ?? new Record()); }

		/// <summary>The account of an id (empty for an unknown or empty id).</summary>
		internal static PersonalAccountShort Of(string id) { return new PersonalAccountShort(Store.Get("personalaccounts", id)); }

		public void Assign(PersonalAccountShort other) { R = new Record(other?.R ?? new Record()); }
		public void Assign(PersonalAccount other) { R = new Record(other?.R ?? new Record()); }
		public bool IsNew() { return string.IsNullOrEmpty(R.Id); }
		public bool IsCustomer() { return PersonalAccount.IsCustomer(R); }
		public bool IsOneOffAccount() { return R.GetBool("OneOff"); }
		public ObjectID GetObjectID() { return new ObjectID(R.Id); }
		public VString GetCode() { return new VString(R.Get("Code")); }
		public string GetName() { return R.Get("Name"); }
		public string GetShortAddress() { return R.Get("ShortAddress"); }
		public PersonalAccountAddress GetPersonalAccountAddress() { return PersonalAccountAddress.FromRecord(R, ""); }
		public PersonalAccount GetPersonalAccount() { return IsNew() ? new PersonalAccount() : PersonalAccount.GetPersonalAccount(R.Id); }
		public void Dispose() { }
	}
}
