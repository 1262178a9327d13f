// Replacement of the VarCom10 library for this module: a link that opens an object in its own window. Stand-in: a
// small window shows the object's data from the store.
using System;
using System.IO;
using System.Linq;
using WinForms = System.Windows.Forms;

namespace VarCom10 {
	public partial class TVObjectDetails : System.Windows.Forms.UserControl {
		private WinForms.Form mWindow;
		private WinForms.TextBox mText;

		public string FormClassName { get; set; }
		public string ListStateGridName { get; set; }
		public VarCom10.EnumModuleType ModuleType { get; set; }
		public BaseWrapper.ObjectID OIDCompany { get; set; }
		public string PackageName { get; set; }
		public string Parameter { get; set; }
		public string SlaveComponentName { get; set; }
		public bool SwitchToDetail { get; set; }
		public bool UseExisting { get; set; }
		public string ObjectID { get; set; }

		/// <summary>Like the other design-time components it is not shown on the form.</summary>
		public TVObjectDetails() {
			Visible = false;
		}

		/// <summary>Opens (or brings up) the window showing the object ObjectID.</summary>
		public void ShowObjectDetails() {
			if (mWindow == null || mWindow.IsDisposed) {
				mWindow = new WinForms.Form { Size = new System.Drawing.Size(420, 360), StartPosition = WinForms.FormStartPosition.CenterParent };
				mText = new WinForms.TextBox { Multiline = true, ReadOnly = true, Dock = WinForms.DockStyle.Fill, ScrollBars = WinForms.ScrollBars.Vertical };
				mWindow.Controls.Add(mText);
			}
			string table;
			Stubs.Record record = Find(ObjectID, out table);
			mWindow.Text = (string.IsNullOrEmpty(FormClassName) ? table ?? "Object" : FormClassName) + " " + (ObjectID ?? "");
			mText.Text = record == null ? "Object '" + (ObjectID ?? "") + "' not found." : string.Join(Environment.NewLine, record.Select(kv => kv.Key + ": " + kv.Value));
			if (!mWindow.Visible) mWindow.Show(FindForm());
			mWindow.Activate();
		}

		/// <summary>A message to the opened window; an id as data shows that object.</summary>
		public void SendMsg(VarCom10.ObjectDetailsMsg msg, object data) {
			if (data is string id && id.Length > 0) ObjectID = id;
			else if (data is BaseWrapper.ObjectID oid && !oid.IsEmpty()) ObjectID = oid.ToString();
			if (mWindow != null && !mWindow.IsDisposed && mWindow.Visible) ShowObjectDetails();
		}

		/// <summary>The record with the id in any table of the store.</summary>
		private static Stubs.Record Find(string id, out string table) {
			table = null;
			if (string.IsNullOrEmpty(id) || !Directory.Exists(Stubs.Store.Folder)) return null;
			foreach (string file in Directory.GetFiles(Stubs.Store.Folder, "*.tsv").OrderBy(f => f)) {
				string name = Path.GetFileNameWithoutExtension(file);
				Stubs.Record record = Stubs.Store.Get(name, id);
				if (record != null) { table = name; return record; }
			}
			return null;
		}

		protected override void Dispose(bool disposing) {
			if (disposing && mWindow != null && !mWindow.IsDisposed) mWindow.Dispose();
			base.Dispose(disposing);
		}
	}
}
