// Replacement of the PersonalAccWrapper library for this module: the address of a customer or supplier (also one-off and dunning addresses).
using FrameworkWrapper;

namespace PersonalAccWrapper {
	public partial class PersonalAccountAddress {
		public string EcTaxNumber { get; set; } = "";
		public string ShortAddress { get; set; } = "";
		public PostalAddress PostalAddress { get; set; } = new PostalAddress();

		public PersonalAccountAddress() { }
		public PersonalAccountAddress(PersonalAccountAddress other) {
			if (other == null) return;
			EcTaxNumber = other.EcTaxNumber;
			ShortAddress = other.ShortAddress;
			PostalAddress = other.PostalAddress == null ? new PostalAddress() : new PostalAddress(other.PostalAddress);
		}

		/// <summary>True when neither a short address nor a name is filled in.</summary>
		public bool IsEmpty { get { return string.IsNullOrEmpty(ShortAddress) && string.IsNullOrEmpty(PostalAddress?.Name); } }

		/// <summary>An address from the columns &lt;prefix&gt;Name, Street, ZipCode, Town, Country, ShortAddress, EcTaxNumber of a row.</summary>
		internal static PersonalAccountAddress FromRecord(Stubs.Record r, string prefix) {
			PersonalAccountAddress a = new PersonalAccountAddress();
			a.ShortAddress = r.Get(prefix + "ShortAddress");
			a.EcTaxNumber = r.Get(prefix + "EcTaxNumber");
			a.PostalAddress.Name = r.Get(prefix + "Name");
			a.PostalAddress.Street = r.Get(prefix + "Street");
			a.PostalAddress.ZipCode = r.Get(prefix + "ZipCode");
			a.PostalAddress.Town = r.Get(prefix + "Town");
			a.PostalAddress.Country = new CountryShort { ISOCode = r.Get(prefix + "Country") };
			return a;
		}

		internal void ToRecord(Stubs.Record r, string prefix) {
			r.Set(prefix + "ShortAddress", ShortAddress);
			r.Set(prefix + "EcTaxNumber", EcTaxNumber);
			r.Set(prefix + "Name", PostalAddress?.Name);
			r.Set(prefix + "Street", PostalAddress?.Street);
			r.Set(prefix + "ZipCode", PostalAddress?.ZipCode);
			r.Set(prefix + "Town", PostalAddress?.Town);
			r.Set(prefix + "Country", PostalAddress?.Country?.ISOCode);
		}
	}
}
