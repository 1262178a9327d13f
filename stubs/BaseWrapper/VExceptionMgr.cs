// Replacement of the BaseWrapper library for this module: builds VExceptions from the message table (data/messages.tsv).
using System.Linq;

namespace BaseWrapper {
	public partial class VExceptionMgr {
		/// <summary>The exception of a domain and number; its text comes from messages.tsv (columns Domain, Number, Text; "{0}".. filled from args).</summary>
		public static VException GetException(string domain, int number, params object[] args) {
			Stubs.Record row = Stubs.Store.Where("messages", r => r.Get("Domain") == domain && r.GetInt("Number") == number).FirstOrDefault();
			string text = row == null ? domain + " error " + number : args.Length == 0 ? row.Get("Text") : string.Format(row.Get("Text"), args);
			return new VException(domain, number, text);
		}

		public static void ThrowException(string domain, int number, params object[] args) {
			throw GetException(domain, number, args);
		}
	}
}
