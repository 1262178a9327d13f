using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace FrameworkStringLists {
	public partial class CountryShortStringList : VarCom10.TVStringList {
		public int GetIndexByIsoCode(string a0) { return default; }
		public FrameworkWrapper.CountryShort GetObject(ref int a0) { return default; }
		public int GetIndexWithAddItem(FrameworkWrapper.CountryShort a0) { return default; }
		public int GetIndex(FrameworkWrapper.CountryShort countryShort) { return default; }
		public int GetIndex(string isoCode) { return default; }
	}
}
