using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace VarCom10 {
	public partial class VDocumentController {
		public virtual void Save() { }
		public virtual void Create() { }
		public virtual void Delete() { }
		public virtual void Reload() { }
		public void PreviousState() { }
		public void NextState() { }
		public void FirstItem() { }
		public void PreviousItem() { }
		public void NextItem() { }
		public void LastItem() { }
		public void UpdateActions() { }
		public bool IsStateEnabled(int a0) { return default; }
		public bool IsInUpdate() { return default; }
		public void ShowException(BaseWrapper.VException a0) { }
		public FrameworkWrapper.CompanyShort GetCurrentCompany() { return default; }
		public string GetParameterValue(ref string a0) { return default; }
		public void ClearParameter() { }
		public void NextPage() { }
		public VPersonalAccStringLists.TermOfPaymentStringListBase GetStringList(ref string a0) { return default; }
		public void AddStringList(ref string a0, VPersonalAccStringLists.TermOfPaymentStringListBase a1) { }
		public VarCom10.VState GetCurrentState() { return default; }
		public void Print() { }
		public void AddState(VarCom10.VState state) { }
		public void SetState(VarCom10.VState state) { }
		public VarCom10.VState mState;
		public VarCom10.VState GetState(int stateId) { return default; }
	}
}
