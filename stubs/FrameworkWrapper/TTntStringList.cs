// Replacement of the FrameworkWrapper library for this module: a plain list of texts.
using System.Collections.Generic;

namespace FrameworkWrapper {
	public partial class TTntStringList {
		public List<string> Strings { get; } = new List<string>();

		public void Add(string text) { Strings.Add(text); }
	}
}
