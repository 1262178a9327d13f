// Replacement of the FrameworkWrapper library for this module: a plain list of texts.
using System.Collections.Generic;

namespace FrameworkWrapper {
	public partial class TTntStringList : System.IDisposable {
		public List<string> Strings { get; } = new List<string>();

		public void Add(string text) { Strings.Add(text); }

		public void Dispose() { Strings.Clear(); }
	}
}
