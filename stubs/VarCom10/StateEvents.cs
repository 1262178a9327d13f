using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace VarCom10 {
	public enum StateEvents {
		VK_ADD_KEY_PRESSED_EVENT = 0,
		CHECKCOMPANY_EVENT = 1,
	}
}
