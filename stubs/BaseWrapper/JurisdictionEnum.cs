using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace BaseWrapper {
	public enum JurisdictionEnum {
		JurisdictionUK = 0,
		HUN = 1,
		J_LEGAL_ENTITY_CROATIA = 2,
		Poland = 3,
	}
}
