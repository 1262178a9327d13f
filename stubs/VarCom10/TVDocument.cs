// Replacement of the VarCom10 library for this module: the MDI child base of a document form; it enables the
// main window's actions for its controller's current state and passes keys and print/search on.
using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;

namespace VarCom10 {
	public partial class TVDocument : VarCom10.TVForm {
		public static readonly string[] MainActionNames = { "SaveAction", "BackAction", "DetailAction", "NewAction", "DeleteAction",
			"PrintAction", "FirstAction", "PreviousAction", "NextAction", "LastAction", "ReloadAction" };
		private string mParameter = "";
		private readonly Dictionary<string, string> mParameterValues = new Dictionary<string, string>();

		public TVDocument() {
			KeyPreview = true;
			KeyDown += (s, e) => { HandleKeyDown(s, e); if (!e.Handled) RunShortcut(e); };
			KeyPress += (s, e) => HandleKeyPressed(s, e);
			Activated += (s, e) => UpdateVActions();
			FormClosed += (s, e) => { foreach (string name in MainActionNames) SetMainAction(name, false); };
		}

		/// <summary>The document parameter the caller opened it with ("show", "import" or "").</summary>
		public void SetParameter(string parameter) { mParameter = parameter ?? ""; }
		public string GetParameter() { return mParameter; }
		public void SetParameterValue(string name, string value) { mParameterValues[name] = value; }
		public string GetParameterValue(string name) { string v; return mParameterValues.TryGetValue(name, out v) ? v : ""; }
		public void ClearParameterValues() { mParameterValues.Clear(); }

		public virtual void Initialize() { }
		public virtual void UpdateVActions() { }
		public virtual void EndLocaleUpdate() { }
		public virtual void SetActivePageIndex(int index) { }
		public virtual VarCom10.VDocumentController GetDocumentController() { return null; }
		public virtual void DoPrint() { GetDocumentController()?.Print(); }
		public void DoSearch() { GetDocumentController()?.Search(); }
		public virtual void HandleKeyPressed(object sender, WinForms.KeyPressEventArgs e) { }
		public virtual void HandleKeyDown(object Sender, WinForms.KeyEventArgs e) { }

		/// <summary>Runs the enabled action of this document whose shortcut the key is.</summary>
		private void RunShortcut(WinForms.KeyEventArgs e) {
			if (e.KeyData == WinForms.Keys.None) return;
			foreach (Burkovsky.Controls.TTntAction action in NetHelpers.GetActions(this)) {
				if (action.ShortcutKeys != e.KeyData || !action.Enabled) continue;
				action.DoExecute();
				e.Handled = true;
				return;
			}
		}

		public void SetSave(bool enabled) { SetMainAction("SaveAction", enabled); }
		public void SetBack(bool enabled) { SetMainAction("BackAction", enabled); }
		public void SetDetail(bool enabled) { SetMainAction("DetailAction", enabled); }
		public void SetNew(bool enabled) { SetMainAction("NewAction", enabled); }
		public void SetDelete(bool enabled) { SetMainAction("DeleteAction", enabled); }
		public void SetPrint(bool enabled) { SetMainAction("PrintAction", enabled); }
		public void SetReload(bool enabled) { SetMainAction("ReloadAction", enabled); }
		public void SetFirst(bool enabled) { SetMainAction("FirstAction", enabled); }
		public void SetPrevious(bool enabled) { SetMainAction("PreviousAction", enabled); }
		public void SetNext(bool enabled) { SetMainAction("NextAction", enabled); }
		public void SetLast(bool enabled) { SetMainAction("LastAction", enabled); }

		/// <summary>Enables one action of the main window (the MDI parent, or else the first open form).</summary>
		private void SetMainAction(string name, bool enabled) {
			WinForms.Form main = MdiParent ?? (WinForms.Application.OpenForms.Count > 0 ? WinForms.Application.OpenForms[0] : null);
			if (main == null || main == this) return;
			Burkovsky.Controls.TTntAction action = NetHelpers.FindActionByName(main, name);
			if (action != null) action.Enabled = enabled;
		}
	}
}
