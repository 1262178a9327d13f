using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace FrameworkStringLists {
	public partial class LanguageStringList : VarCom10.TVStringList {
		public FrameworkWrapper.Language GetObject(ref int a0) { return default; }
		public int GetIndex(FrameworkWrapper.Language a0) { return default; }
	}
}
