// Replacement of the VarCom10 library for this module: the translator stand-in. Texts stay as designed; it only keeps
// the string lists registered for translation and raises OnStartTranslate when a translation is started.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace VarCom10 {
	public partial class TVTranslator : Control, ISupportInitialize {
		private readonly Dictionary<string, FrameworkWrapper.TTntStringList> mLists = new Dictionary<string, FrameworkWrapper.TTntStringList>();

		public TVTranslator() { Visible = false; }

		public BorderStyle BorderStyle { get; set; }
		public string DifferentParent { get; set; }
		/// <summary>The module whose texts the translator handles.</summary>
		public string Module { get; set; }
		public Control ParentControl { get; set; }

		public event TVStartTranslateEvent OnStartTranslate;

		public void BeginInit() { }
		public void EndInit() { }

		/// <summary>Registers a string list under a name for translation.</summary>
		public void Register(FrameworkWrapper.TTntStringList list, string name) { mLists[name ?? ""] = list; }
		public FrameworkWrapper.TTntStringList GetRegistered(string name) { FrameworkWrapper.TTntStringList l; return mLists.TryGetValue(name ?? "", out l) ? l : null; }

		/// <summary>Starts a translation of the module: tells the listeners (the texts themselves stay).</summary>
		public void StartTranslate() { OnStartTranslate?.Invoke(this, Module); }
	}
}
