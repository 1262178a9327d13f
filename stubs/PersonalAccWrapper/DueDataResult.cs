// Replacement of the PersonalAccWrapper library for this module: the due date and up to three discount dates computed from a term of payment and a base date.
using System;
using BaseWrapper;

namespace PersonalAccWrapper {
	public partial class DueDataResult : IDisposable {
		private DateTime? mBase;
		private int mNetDays;
		private readonly int[] mDays = new int[3];
		private readonly decimal[] mPercents = new decimal[3];

		internal DueDataResult(DateTime? baseDate, TermOfPayment term) {
			mBase = baseDate;
			if (term == null) return;
			mNetDays = term.GetNetDays();
			for (int i = 0; i < 3; i++) { mDays[i] = term.GetDiscountDays(i + 1); mPercents[i] = term.GetDiscountPercent(i + 1); }
		}
		public DueDataResult(DueDataResult other) {
			mBase = other.mBase; mNetDays = other.mNetDays;
			Array.Copy(other.mDays, mDays, 3); Array.Copy(other.mPercents, mPercents, 3);
		}

		private VDate At(int days) { return PaData.D(mBase?.AddDays(days)); }
		private VDate DiscountDate(int i) { return mPercents[i] == 0m ? new VDate() : At(mDays[i]); }

		public VDate GetDueDate() { return At(mNetDays); }
		public int GetDiscountDays1() { return mDays[0]; }
		public VFixed GetDiscountPercent1() { return new VFixed(mPercents[0]); }
		public VDate GetDiscountDate1() { return DiscountDate(0); }
		public int GetDiscountDays2() { return mDays[1]; }
		public VFixed GetDiscountPercent2() { return new VFixed(mPercents[1]); }
		public VDate GetDiscountDate2() { return DiscountDate(1); }
		public int GetDiscountDays3() { return mDays[2]; }
		public VFixed GetDiscountPercent3() { return new VFixed(mPercents[2]); }
		public VDate GetDiscountDate3() { return DiscountDate(2); }
		public void Dispose() { }
	}
}
