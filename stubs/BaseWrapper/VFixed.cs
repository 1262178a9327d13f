// Replacement of the BaseWrapper library for this module: a fixed-point number (a decimal that callers change in place).
using System;
using System.Globalization;

namespace BaseWrapper {
	public partial class VFixed : IDisposable {
		private decimal mValue;

		public VFixed() { }
		public VFixed(VFixed other) { mValue = other.mValue; }
		public VFixed(decimal value) { mValue = value; }
		public VFixed(int value) { mValue = value; }

		public decimal ToDecimal() { return mValue; }
		public void op_Assign(VFixed other) { mValue = other.mValue; }
		/// <summary>The value rounded to the given number of decimal places (half away from zero).</summary>
		public VFixed op_Subscript(int places) { return new VFixed(Math.Round(mValue, places, MidpointRounding.AwayFromZero)); }
		/// <summary>The whole part (truncated towards zero).</summary>
		public int whole() { return (int)decimal.Truncate(mValue); }
		public void Dispose() { }

		public static VFixed operator +(VFixed a, VFixed b) { return new VFixed(a.mValue + b.mValue); }
		public static VFixed operator -(VFixed a, VFixed b) { return new VFixed(a.mValue - b.mValue); }
		public static VFixed operator *(VFixed a, VFixed b) { return new VFixed(a.mValue * b.mValue); }
		public static VFixed operator /(VFixed a, VFixed b) { return new VFixed(a.mValue / b.mValue); }
		public static VFixed operator *(VFixed a, int b) { return new VFixed(a.mValue * b); }
		public static VFixed operator /(VFixed a, int b) { return new VFixed(a.mValue / b); }
		public static decimal operator /(decimal a, VFixed b) { return a / b.mValue; }
		public static VFixed operator -(VFixed a) { return new VFixed(-a.mValue); }

		public static bool operator ==(VFixed a, VFixed b) { return ReferenceEquals(a, b) || (!ReferenceEquals(a, null) && !ReferenceEquals(b, null) && a.mValue == b.mValue); }
		public static bool operator !=(VFixed a, VFixed b) { return !(a == b); }
		public static bool operator <(VFixed a, VFixed b) { return a.mValue < b.mValue; }
		public static bool operator >(VFixed a, VFixed b) { return a.mValue > b.mValue; }
		public static bool operator <=(VFixed a, VFixed b) { return a.mValue <= b.mValue; }
		public static bool operator >=(VFixed a, VFixed b) { return a.mValue >= b.mValue; }
		public static bool operator ==(VFixed a, int b) { return a.mValue == b; }
		public static bool operator !=(VFixed a, int b) { return a.mValue != b; }
		public static bool operator <(VFixed a, int b) { return a.mValue < b; }
		public static bool operator >(VFixed a, int b) { return a.mValue > b; }
		public static bool operator ==(VFixed a, decimal b) { return a.mValue == b; }
		public static bool operator !=(VFixed a, decimal b) { return a.mValue != b; }
		public static bool operator <(VFixed a, decimal b) { return a.mValue < b; }
		public static bool operator >(VFixed a, decimal b) { return a.mValue > b; }

		public override bool Equals(object obj) { return obj is VFixed f && f.mValue == mValue; }
		public override int GetHashCode() { return mValue.GetHashCode(); }
		/// <summary>Invariant form ("2", "-12.5"), as the settings store it.</summary>
		public override string ToString() { return mValue.ToString(CultureInfo.InvariantCulture); }
	}
}
