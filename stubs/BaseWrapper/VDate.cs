// Replacement of the BaseWrapper library for this module: a date without time; empty = no date.
using System;

namespace BaseWrapper {
	public partial class VDate : IDisposable, IComparable<VDate> {
		private DateTime? mValue;

		public static VDate EMPTYDATE { get { return new VDate(); } }
		public static VDate MINDATE { get { return new VDate(new DateTime(1900, 1, 1)); } }
		public static VDate MAXDATE { get { return new VDate(new DateTime(9999, 12, 31)); } }

		public VDate() { }
		public VDate(VDate other) { mValue = other == null ? null : other.mValue; }
		public VDate(DateTime? date) { mValue = date.HasValue ? date.Value.Date : (DateTime?)null; }
		/// <summary>Day, month (1-12; 0 reads as January, as the module's one caller passes it), year.</summary>
		public VDate(int day, int month, int year) { mValue = new DateTime(year, Math.Max(month, 1), day); }

		public bool IsEmpty() { return !mValue.HasValue; }
		public int GetYear() { return Value.Year; }
		public int GetMonth() { return Value.Month; }
		public int GetDay() { return Value.Day; }
		public VDate AddDay(int days) { return new VDate(Value.AddDays(days)); }
		public VDate AddMonth(int months) { return new VDate(Value.AddMonths(months)); }
		public VDate GetLastDayOfMonth() { return new VDate(new DateTime(Value.Year, Value.Month, DateTime.DaysInMonth(Value.Year, Value.Month))); }
		public void Assign(VDate other) { mValue = other == null ? null : other.mValue; }
		public void op_Assign(VDate other) { Assign(other); }
		/// <summary>The date; an empty date gives DateTime.MinValue.</summary>
		public DateTime ToDateTime() { return mValue ?? DateTime.MinValue; }
		public void Dispose() { }

		private DateTime Value {
			get {
				if (!mValue.HasValue) throw new InternalException("VDate: the date is empty");
				return mValue.Value;
			}
		}

		/// <summary>Empty dates sort first.</summary>
		public int CompareTo(VDate other) { return Nullable.Compare(mValue, other == null ? null : other.mValue); }
		public static bool operator <(VDate a, VDate b) { return a.CompareTo(b) < 0; }
		public static bool operator >(VDate a, VDate b) { return a.CompareTo(b) > 0; }
		public static bool operator <=(VDate a, VDate b) { return a.CompareTo(b) <= 0; }
		public static bool operator >=(VDate a, VDate b) { return a.CompareTo(b) >= 0; }
		public override bool Equals(object obj) { return obj is VDate d && d.mValue == mValue; }
		public override int GetHashCode() { return mValue.GetHashCode(); }
		/// <summary>yyyy-MM-dd (the store's form), "" when empty.</summary>
		public override string ToString() { return mValue.HasValue ? mValue.Value.ToString("yyyy-MM-dd") : ""; }
	}
}
