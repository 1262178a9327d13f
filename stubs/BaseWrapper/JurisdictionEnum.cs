// Replacement of the BaseWrapper library for this module: the jurisdictions (each a different country); Switzerland is the data's company C1.
namespace BaseWrapper {
	public enum JurisdictionEnum {
		JurisdictionUK = 0,
		HUN = 1,
		J_LEGAL_ENTITY_CROATIA = 2,
		Poland = 3,
		Switzerland = 4,
	}
}
