// Replacement of the FrameworkWrapper library for this module: the full company record (data/companies.tsv).
using BaseWrapper;

namespace FrameworkWrapper {
	public partial class Company : CompanyShort {
		/// <summary>The ISO code of the company's own country for EC (intra-community) purposes.</summary>
		public string ECCountry { get; set; }
		public bool HasGroup { get; set; }
		public string Note { get; set; }

		private Company(Stubs.Record r) : base(r) {
			ECCountry = r.Get("Country");
			HasGroup = r.GetBool("HasGroup");
			Note = r.Get("Note");
		}

		public static Company GetCompany(ObjectID id) { return new Company(Row(id)); }
	}
}
