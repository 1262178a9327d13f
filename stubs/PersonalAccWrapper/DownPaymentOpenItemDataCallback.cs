// Replacement of the PersonalAccWrapper library for this module: the open down-payment items of an account, handed over in chunks.
using System;
using System.Collections.Generic;
using Stubs;

namespace PersonalAccWrapper {
	public partial class DownPaymentOpenItemDataCallback : RecordCallback<DownPaymentOpenItemData> {
		public DownPaymentOpenItemDataCallback() { }
		internal DownPaymentOpenItemDataCallback(IEnumerable<Record> records, Func<Record, DownPaymentOpenItemData> make) : base(records, make) { }
	}
}
