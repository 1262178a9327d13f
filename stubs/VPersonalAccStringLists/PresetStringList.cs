// Replacement of the VPersonalAccStringLists library for this module: the entry presets of a company for one side (presets table: Id, CompanyId, Side SALES/PURCHASE, Code, Description).
using System.Linq;
using Stubs;

namespace VPersonalAccStringLists {
	public class PresetStringList : VarCom10.TVStringList {
		private readonly string mCompanyId, mSide;
		private readonly bool mWithEmpty;

		protected PresetStringList(FrameworkWrapper.CompanyShort company, bool withEmpty, string side) {
			mCompanyId = company == null ? "" : (string)company.ObjectID;
			mWithEmpty = withEmpty;
			mSide = side;
			Reload();
		}

		protected override void Fill() {
			if (mWithEmpty) Add("", null);
			foreach (Record r in Store.Where("presets", p => p.Get("CompanyId") == mCompanyId && p.Get("Side") == mSide).OrderBy(p => p.Get("Code")))
				Add(r.Get("Code") + " - " + r.Get("Description"), r.Id);
		}
	}
}
