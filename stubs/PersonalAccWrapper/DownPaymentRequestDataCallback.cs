// Replacement of the PersonalAccWrapper library for this module: the open down-payment requests of an account, handed over in chunks.
using System;
using System.Collections.Generic;
using Stubs;

namespace PersonalAccWrapper {
	public partial class DownPaymentRequestDataCallback : RecordCallback<DownPaymentRequestData> {
		public DownPaymentRequestDataCallback() { }
		internal DownPaymentRequestDataCallback(IEnumerable<Record> records, Func<Record, DownPaymentRequestData> make) : base(records, make) { }
	}
}
