using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace FrameworkWrapper {
	public partial class GTU {
		public bool IsGtu01 { get; set; }
		public bool IsGtu02 { get; set; }
		public bool IsGtu03 { get; set; }
		public bool IsGtu04 { get; set; }
		public bool IsGtu05 { get; set; }
		public bool IsGtu06 { get; set; }
		public bool IsGtu07 { get; set; }
		public bool IsGtu08 { get; set; }
		public bool IsGtu09 { get; set; }
		public bool IsGtu10 { get; set; }
		public bool IsGtu11 { get; set; }
		public bool IsGtu12 { get; set; }
		public bool IsGtu13 { get; set; }
	}
}
