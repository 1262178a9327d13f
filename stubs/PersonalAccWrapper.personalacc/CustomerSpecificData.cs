// Replacement of the PersonalAccWrapper library for this module: the customer-only data of an open item (dunning address, reminders withheld until a date).
using System;

namespace PersonalAccWrapper.personalacc {
	public partial class CustomerSpecificData {
		public PersonalAccountAddress DunningAddress { get; set; }
		public bool HasDunningAddress { get { return DunningAddress != null; } set { if (!value) DunningAddress = null; } }
		public DateTime WithholdReminderToDate { get; set; }

		public CustomerSpecificData() { }
		public CustomerSpecificData(CustomerSpecificData other) {
			if (other == null) return;
			DunningAddress = other.DunningAddress == null ? null : new PersonalAccountAddress(other.DunningAddress);
			WithholdReminderToDate = other.WithholdReminderToDate;
		}
	}
}
