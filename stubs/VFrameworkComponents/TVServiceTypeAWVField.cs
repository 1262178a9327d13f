// Replacement of the VFrameworkComponents library for this module: the AWV service type of a payment (a code of the
// Store table "servicetypesawv": Id, Code, Name).
using System.Linq;
using System.Windows.Forms;
using VarCom10;

namespace VFrameworkComponents {
	public partial class TVServiceTypeAWVField : UserControl {
		public TVEdit CodeEdit = new TVEdit { Dock = DockStyle.Fill };

		public TVServiceTypeAWVField() {
			Height = 21;
			Controls.Add(CodeEdit);
		}

		public void SetServiceTypeAWVCode(string code) { CodeEdit.Text = code ?? ""; }

		/// <summary>The id of the service type whose code is entered ("" when none matches).</summary>
		public string GetOidServiceTypeAWV() {
			string code = CodeEdit.Text.Trim();
			Stubs.Record r = code.Length == 0 ? null : Stubs.Store.Where("servicetypesawv", x => x.Get("Code") == code).FirstOrDefault();
			return r == null ? "" : r.Id;
		}
	}
}
