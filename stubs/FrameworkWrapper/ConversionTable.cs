// Replacement of the FrameworkWrapper library for this module: names a table of conversion rates (column Table of data/conversionrates.tsv).
using System;

namespace FrameworkWrapper {
	public partial class ConversionTable : IDisposable {
		public string Code { get; set; } = "";

		public ConversionTable() { }
		public ConversionTable(string code) { Code = code ?? ""; }

		public void Assign(ConversionTable other) { Code = other == null ? "" : other.Code; }
		public void Dispose() { }
	}
}
