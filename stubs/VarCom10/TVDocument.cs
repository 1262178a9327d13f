using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace VarCom10 {
	public partial class TVDocument : VarCom10.TVForm {
		public void SetParameter(string parameter) { }
		public void SetParameterValue(string name, string value) { }
		public virtual void EndLocaleUpdate() { }
		public virtual void Initialize() { }
		public virtual void UpdateVActions() { }
		public virtual void SetActivePageIndex(int index) { }
		public virtual VarCom10.VDocumentController GetDocumentController() { return default; }
		public virtual void DoPrint() { }
		public virtual void HandleKeyPressed(object sender, WinForms.KeyPressEventArgs e) { }
		public virtual void HandleKeyDown(object Sender, WinForms.KeyEventArgs e) { }
		public string GetParameter() { return default; }
		public void SetBack(bool a0) { }
		public void SetDetail(bool a0) { }
		public void SetNext(bool a0) { }
		public void SetPrevious(bool a0) { }
		public void SetLast(bool a0) { }
		public void SetFirst(bool a0) { }
		public void SetSave(bool a0) { }
		public void SetNew(bool a0) { }
		public void SetDelete(bool a0) { }
		public void SetReload(bool a0) { }
		public void SetPrint(bool a0) { }
		public void DoSearch() { }
	}
}
