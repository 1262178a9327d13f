// Replacement of the PersonalAccWrapper library for this module: the ESR (Swiss payment slip) data of a supplier open item.
namespace PersonalAccWrapper {
	public partial class EsrPayment {
		/// <summary>The ESR reference number of the slip.</summary>
		public string ESRNumber { get; set; } = "";
		/// <summary>The participant (member) number of the slip's payee.</summary>
		public string UserNumber { get; set; } = "";
		/// <summary>True when saving should store the participant number on the supplier.</summary>
		public bool UpdatePACode { get; set; }

		public EsrPayment() { }
		public EsrPayment(EsrPayment other) { ESRNumber = other.ESRNumber; UserNumber = other.UserNumber; UpdatePACode = other.UpdatePACode; }
	}
}
