using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace Nomledger {
	public partial class TransactionBaseController : VarCom10.VDocumentController, System.IDisposable {
		public virtual bool IsCompanySelectionEnabled() { return default; }
		public virtual bool IsCompanySelectable() { return default; }
		public virtual bool IsDeleteable() { return default; }
		public virtual void Search() { }
		public virtual bool IsSearchActionEnabled() { return default; }
		public virtual void Save() { }
		public virtual void CompanySelectionChanged(int index) { }
		public void InitCompanyComboBox(VarCom10.TVCompanyComboBox a0) { }
		public string GetParameterValue(ref string a0) { return default; }
		public bool IsStateEnabled(int a0) { return default; }
		public bool IsLastItem() { return default; }
		public bool IsFirstItem() { return default; }
		public bool IsSaveable() { return default; }
		public bool IsCreateable() { return default; }
		public bool IsReloadable() { return default; }
		public bool IsPrintable() { return default; }
		public VarCom10.VState GetCurrentState() { return default; }
		public FrameworkWrapper.CompanyShort GetCurrentCompany() { return default; }
		public void SetEnterPressed(bool a0) { }
		public bool OnClose() { return default; }
		protected TransactionBaseController(VarCom10.TVDocument a0) { }
		public void AddStringList(ref string a0, FrameworkStringLists.LanguageStringList a1) { }
		public void AddStringList(ref string a0, FrameworkStringLists.CurrencyStringList a1) { }
		public void Dispose() { Dispose(true); }
		public void Dispose(bool a0) { }
		public void ShowException(BaseWrapper.VException a0) { }
	}
}
