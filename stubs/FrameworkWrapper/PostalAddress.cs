// Replacement of the FrameworkWrapper library for this module: a postal address.
namespace FrameworkWrapper {
	public partial class PostalAddress {
		public string Name { get; set; } = "";
		public string Street { get; set; } = "";
		public string ZipCode { get; set; } = "";
		public string Town { get; set; } = "";
		public CountryShort Country { get; set; } = new CountryShort();

		public PostalAddress() { }
		public PostalAddress(PostalAddress other) {
			Name = other.Name;
			Street = other.Street;
			ZipCode = other.ZipCode;
			Town = other.Town;
			Country = other.Country == null ? null : new CountryShort(other.Country.ISOCode);
		}
	}
}
