// Replacement of the BaseWrapper library for this module: a business error with its domain and number.
using System;

namespace BaseWrapper {
	public partial class VException : Exception {
		private readonly string mDomain;
		private readonly int mErrorNumber;

		public VException(string domain, int errorNumber, string message) : base(message) {
			mDomain = domain;
			mErrorNumber = errorNumber;
		}

		public string Domain() { return mDomain; }
		public int ErrorNumber() { return mErrorNumber; }
	}
}
