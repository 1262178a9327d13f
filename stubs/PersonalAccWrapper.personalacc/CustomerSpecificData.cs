using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace PersonalAccWrapper.personalacc {
	public partial class CustomerSpecificData {
		public bool HasDunningAddress { get; set; }
		public PersonalAccWrapper.PersonalAccountAddress DunningAddress { get; set; }
		public CustomerSpecificData() { }
		public CustomerSpecificData(PersonalAccWrapper.personalacc.CustomerSpecificData a0) { }
		public System.DateTime WithholdReminderToDate { get; set; }
	}
}
