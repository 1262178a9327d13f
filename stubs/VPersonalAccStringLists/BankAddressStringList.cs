using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace VPersonalAccStringLists {
	public partial class BankAddressStringList : VarCom10.TVStringList {
		public string GetString(ref int a0) { return default; }
		public string GetString(PersonalAccWrapper.BankAddress a0) { return default; }
		public PersonalAccWrapper.BankAddress GetObject(string a0) { return default; }
		public PersonalAccWrapper.BankAddress GetObject(ref int a0) { return default; }
		public BankAddressStringList(PersonalAccWrapper.PersonalAccount a0, bool a1) { }
		public int GetIndex(PersonalAccWrapper.BankAddress a0) { return default; }
		public int GetIndexByIban(string a0) { return default; }
		public int Count { get; set; }
		public void Add(string a0) { }
		public void Insert(int a0, string a1) { }
		public int GetIndexByPostCode(string a0) { return default; }
	}
}
