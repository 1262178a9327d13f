using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace VarCom10 {
	public partial class StateNavigation {
		public static int NEXT_STATE { get; set; }
		public static int SEARCH_STATE { get; set; }
		public static int PREVIOUS_STATE { get; set; }
	}
}
