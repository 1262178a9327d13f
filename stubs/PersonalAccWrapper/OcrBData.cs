// Replacement of the PersonalAccWrapper library for this module: the data of a Swiss ESR payment slip read from its OCR-B coding line
// ("0100000123456>210000000003139471430009017+ 010001628>": type, amount and check digit; reference number; participant number).
using System;
using System.Text.RegularExpressions;
using BaseWrapper;
using FrameworkWrapper;

namespace PersonalAccWrapper {
	public partial class OcrBData : IDisposable {
		private readonly string mCurrency = "", mReference = "", mParticipant = "", mUserNumber = "", mIban = "";
		private readonly decimal? mAmount;

		public OcrBData() { }
		public OcrBData(OcrBData other) : this(other.mReference, other.mParticipant, other.mUserNumber, other.mAmount, other.mCurrency, other.mIban) { }
		/// <summary>A slip's parts as read elsewhere: reference, participant (post cheque account), BESR user number, amount, currency code.</summary>
		public OcrBData(string esrNumber, string participant, string userNumber, decimal? amount, string currency, string iban = "") {
			mReference = esrNumber ?? ""; mParticipant = participant ?? ""; mUserNumber = userNumber ?? ""; mAmount = amount; mCurrency = currency ?? ""; mIban = iban ?? "";
		}

		/// <summary>Parses a coding line; a malformed line or a wrong check digit throws VException OcrB 1.</summary>
		public OcrBData(string codingLine) {
			string line = (codingLine ?? "").Replace(" ", "");
			Match m = Regex.Match(line, @"^(\d{2})(\d{10})?(\d)>(\d{27}|\d{16})\+(\d{9})>$");
			if (!m.Success || Mod10(m.Groups[1].Value + m.Groups[2].Value) != m.Groups[3].Value[0] - '0' || Mod10(m.Groups[4].Value.Substring(0, m.Groups[4].Value.Length - 1)) != m.Groups[4].Value[m.Groups[4].Value.Length - 1] - '0')
				throw PaData.Error("OcrB", 1);
			mCurrency = m.Groups[1].Value.StartsWith("2") || m.Groups[1].Value.StartsWith("3") ? "EUR" : "CHF";
			if (m.Groups[2].Success) mAmount = decimal.Parse(m.Groups[2].Value) / 100m;
			mReference = m.Groups[4].Value;
			string p = m.Groups[5].Value;
			mParticipant = p.Substring(0, 2) + "-" + p.Substring(2, 6).TrimStart('0') + "-" + p.Substring(8);
			// A bank's slip carries its BESR user number in the first six digits of a 27-digit reference.
			mUserNumber = mReference.Length == 27 ? mReference.Substring(0, 6) : "";
		}

		/// <summary>The recursive modulo-10 check digit of ESR numbers.</summary>
		internal static int Mod10(string digits) {
			int[] table = { 0, 9, 4, 6, 8, 2, 7, 1, 3, 5 };
			int carry = 0;
			foreach (char c in digits) carry = table[(carry + c - '0') % 10];
			return (10 - carry) % 10;
		}

		/// <summary>The BESR user number (members are looked up by it).</summary>
		public string GetUserNumber() { return mUserNumber; }
		/// <summary>The participant (post cheque account) number as printed, e.g. 01-162-8.</summary>
		public NativeString GetPostChequeAccount() { return new NativeString(mParticipant); }
		public NativeString GetESRNumber() { return new NativeString(mReference); }
		/// <summary>The (QR-)IBAN of a Swiss QR bill's creditor ("" for an ESR slip).</summary>
		public string GetIban() { return mIban; }
		public bool HasAmount() { return mAmount.HasValue; }
		public VFixed GetAmount() { return new VFixed(mAmount ?? 0m); }
		/// <summary>Slip types 01/03/04/11/14 are in CHF, 21/23/31/33 in EUR.</summary>
		public bool HasCurrency() { return mCurrency.Length > 0; }
		public VCurrency GetCurrency() { return VCurrency.GetCurrency(mCurrency); }
		public void Dispose() { }
	}
}
