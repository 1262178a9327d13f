using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace VarCom10 {
	public partial class VState : System.IDisposable {
		public VState() { }
		public VState(VarCom10.VDocumentController controller) { mDocumentController = controller; }
		public void Dispose() { }
		protected virtual void Dispose(bool disposing) { }
		public VarCom10.VPrintHelper GetPrintHelper() { return default; }
		public void NotifyState(VarCom10.StateEvents a0) { }
		public void RemoveState(int stateId) { }
		public void AddState(int stateId, VarCom10.VState state) { }
		public void NextState(int a0) { }
		public VarCom10.VState GetState(int stateId) { return default; }
		public VarCom10.VDocumentController mDocumentController;
		public void SetNavigator(VarCom10.VState navigator) { }
		public enum VFormatType {
			F_NONE = 0,
			F_DATE = 1,
			F_DECIMAL = 2,
			F_BOOLEAN = 3,
			DateShort = 4,
			AllowNegative = 5,
			Standard = 6,
			NoEdit = 7,
		}
	}
}
