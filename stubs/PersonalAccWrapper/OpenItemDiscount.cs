// Replacement of the PersonalAccWrapper library for this module: one cash discount of an open item: percent until a date (due days after the base date).
using System;

namespace PersonalAccWrapper {
	public partial class OpenItemDiscount {
		public int DueDays { get; set; }
		public decimal Percent { get; set; }
		public DateTime Date { get; set; }

		public OpenItemDiscount() { }
		public OpenItemDiscount(OpenItemDiscount other) { DueDays = other.DueDays; Percent = other.Percent; Date = other.Date; }
	}
}
