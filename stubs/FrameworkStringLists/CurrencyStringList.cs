using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace FrameworkStringLists {
	public partial class CurrencyStringList : VarCom10.TVStringList {
	}
}
