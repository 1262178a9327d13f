// Replacement of the PersonalAccWrapper library for this module: the criteria of an account search: company, type, code prefix, VAT id, member number.
using System;
using System.Linq;
using BaseWrapper;
using FrameworkWrapper;
using Stubs;

namespace PersonalAccWrapper {
	public partial class PersonalAccountFilter : IDisposable {
		public string Code { get; set; } = "";
		public PersonalAccountTypeEnum? Type { get; set; }
		public string CompanyId { get; set; } = "";
		public string UStID { get; set; } = "";
		public string MemberNumber { get; set; } = "";
		public string ShortAddress { get; set; } = "";
		public string Iban { get; set; } = "";
		/// <summary>The Fill flags make the VAT id / member number criteria active (and the dialog show them); FillIban asks the dialog to show IBANs.</summary>
		public bool FillIban { get; set; }
		public bool FillUStID { get; set; }
		public bool FillMemberNumber { get; set; }

		public PersonalAccountFilter() { }
		public PersonalAccountFilter(PersonalAccountFilter o) {
			Code = o.Code; ShortAddress = o.ShortAddress; Iban = o.Iban; Type = o.Type; CompanyId = o.CompanyId; UStID = o.UStID; MemberNumber = o.MemberNumber;
			FillIban = o.FillIban; FillUStID = o.FillUStID; FillMemberNumber = o.FillMemberNumber;
		}

		public void SetCode(VString code) { Code = PaData.S(code).Trim(); }
		public void SetPersonalAccountType(PersonalAccountTypeEnum type) { Type = type; }
		public void SetCompany(CompanyShort company) { CompanyId = PaData.CompanyId(company); }
		public void SetFillIban(bool b) { FillIban = b; }
		public void SetShortAddress(VString s) { ShortAddress = PaData.S(s).Trim(); }
		public void SetIban(VString iban) { Iban = PaData.S(iban).Trim(); }
		public void SetUStID(VString ustId) { UStID = PaData.S(ustId).Trim(); }
		public void SetFillUStID(bool b) { FillUStID = b; }
		public void SetMemberNumber(VString number) { MemberNumber = PaData.S(number).Trim(); }
		public void SetFillMemberNumber(bool b) { FillMemberNumber = b; }

		/// <summary>An ESR participant number as 9 digits ("01-162-8" and "010001628" are the same).</summary>
		internal static string Participant(string s) {
			string[] p = (s ?? "").Trim().Split('-');
			return p.Length == 3 ? p[0].PadLeft(2, '0') + p[1].PadLeft(6, '0') + p[2] : Digits(s);
		}
		private static string Plain(string s) { return (s ?? "").Replace(" ", "").ToUpperInvariant(); }
		private static string Digits(string s) { return new string((s ?? "").Where(char.IsDigit).ToArray()); }

		/// <summary>Company, type and each criterion set must match; the code and short address are prefixes, case-insensitive.</summary>
		public bool Matches(Record r) {
			if (CompanyId.Length > 0 && r.Get("CompanyId") != CompanyId) return false;
			if (Type.HasValue && PersonalAccount.IsCustomer(r) != (Type.Value == PersonalAccountTypeEnum.CUSTOMER)) return false;
			if (FillMemberNumber && MemberNumber.Length > 0 && Participant(r.Get("MemberNumber")) != Participant(MemberNumber)) return false;
			if (FillUStID && UStID.Length > 0 && Digits(r.Get("EcTaxNumber")) != Digits(UStID)) return false;
			if (Iban.Length > 0 && !Store.Where("bankaddresses", b => b.Get("AccountId") == r.Id && Plain(b.Get("AccountNumber")) == Plain(Iban)).Any()) return false;
			if (ShortAddress.Length > 0 && !r.Get("ShortAddress").StartsWith(ShortAddress, StringComparison.OrdinalIgnoreCase)) return false;
			return Code.Length == 0 || r.Get("Code").StartsWith(Code, StringComparison.OrdinalIgnoreCase);
		}

		public void Dispose() { }
	}
}
