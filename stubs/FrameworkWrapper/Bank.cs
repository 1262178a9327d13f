// Replacement of the FrameworkWrapper library for this module: the bank of a bank address.
namespace FrameworkWrapper {
	public partial class Bank {
		public string Name { get; set; } = "";
		public string Branch { get; set; } = "";
		/// <summary>The bank code (clearing number, sort code).</summary>
		public string SortingCode { get; set; } = "";
		/// <summary>The IBAN.</summary>
		public string OtherReference { get; set; } = "";
		public string Swift { get; set; } = "";
		public CountryShort Country { get; set; } = new CountryShort();
		public PostalAddress PostalAddress { get; set; } = new PostalAddress();
		public Language Language { get; set; }
		public bool HasLanguage { get { return Language != null; } }

		public Bank() { }
		public Bank(Bank other) {
			Name = other.Name;
			Branch = other.Branch;
			SortingCode = other.SortingCode;
			OtherReference = other.OtherReference;
			Swift = other.Swift;
			Country = other.Country == null ? null : new CountryShort(other.Country.ISOCode);
			PostalAddress = other.PostalAddress == null ? null : new PostalAddress(other.PostalAddress);
			Language = other.Language;
		}
	}
}
