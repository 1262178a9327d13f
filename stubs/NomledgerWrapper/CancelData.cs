// Replacement of the NomledgerWrapper library for this module: what a cancellation (reversal) is booked with: its date and financial year.
using BaseWrapper;

namespace NomledgerWrapper {
	public partial class CancelData {
		private readonly VDate mDate;
		private readonly ObjectID mOidFinancialYear;

		public CancelData(VDate date, ObjectID oidFinancialYear) {
			mDate = new VDate(date);
			mOidFinancialYear = new ObjectID(oidFinancialYear);
		}

		public VDate GetDate() { return new VDate(mDate); }
		public ObjectID GetOidFinancialYear() { return new ObjectID(mOidFinancialYear); }
	}
}
