using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace VarCom10 {
	public partial class TVObjectDetails : System.Windows.Forms.UserControl {
		public string FormClassName { get; set; }
		public string ListStateGridName { get; set; }
		public VarCom10.EnumModuleType ModuleType { get; set; }
		public BaseWrapper.ObjectID OIDCompany { get; set; }
		public string PackageName { get; set; }
		public string Parameter { get; set; }
		public string SlaveComponentName { get; set; }
		public bool SwitchToDetail { get; set; }
		public bool UseExisting { get; set; }
		public void ShowObjectDetails() { }
		public void SendMsg(VarCom10.ObjectDetailsMsg a0, object a1) { }
		public string ObjectID { get; set; }
	}
}
