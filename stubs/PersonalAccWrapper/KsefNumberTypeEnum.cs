// Replacement of the PersonalAccWrapper library for this module: the kind of a Polish KSeF number (NONE when there is none).
namespace PersonalAccWrapper {
	public enum KsefNumberTypeEnum {
		NONE = 0,
		KSEF = 1,
		OFFLINE = 2,
	}
}
