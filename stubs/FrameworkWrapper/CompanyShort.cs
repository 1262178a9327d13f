// Replacement of the FrameworkWrapper library for this module: a company of the installation (data/companies.tsv).
using System;
using System.Collections.Generic;
using System.Linq;
using BaseWrapper;

namespace FrameworkWrapper {
	public partial class CompanyShort {
		public ObjectID ObjectID { get; set; }
		public string Name { get; set; }
		public JurisdictionEnum Jurisdiction { get; set; }
		public Language Language { get; set; }
		public PostalAddress PostalAddress { get; set; }
		public VCurrency BaseCurrency { get; set; }
		public string VATNumber { get; set; }

		protected CompanyShort(Stubs.Record r) {
			ObjectID = new ObjectID(r.Id);
			Name = r.Get("Name");
			Jurisdiction = (JurisdictionEnum)Enum.Parse(typeof(JurisdictionEnum), r.Get("Jurisdiction"));
			Language = new Language(r.Get("Language"));
			PostalAddress = new PostalAddress { Name = Name, Street = r.Get("Street"), ZipCode = r.Get("ZipCode"), Town = r.Get("Town"), Country = new CountryShort(r.Get("Country")) };
			BaseCurrency = VCurrency.GetCurrency(r.Get("BaseCurrency"));
			VATNumber = r.Get("VATNumber");
		}

		public static List<CompanyShort> GetCompanies() {
			return Stubs.Store.Table("companies").Select(r => new CompanyShort(r)).ToList();
		}

		/// <summary>The stored company of an id; an unknown id throws VException Company 1.</summary>
		public static CompanyShort GetCompanyShort(ObjectID id) {
			return new CompanyShort(Row(id));
		}

		protected static Stubs.Record Row(ObjectID id) {
			Stubs.Record r = Stubs.Store.Get("companies", id);
			if (r == null) VExceptionMgr.ThrowException("Company", 1, (string)id);
			return r;
		}

		public override string ToString() { return Name; }
	}
}
