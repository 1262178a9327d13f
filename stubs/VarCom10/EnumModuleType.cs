// Replacement of the VarCom10 library for this module: the module an object details link opens.
namespace VarCom10 {
	public enum EnumModuleType {
		MT_NONE = 0,
		MT_FRAMEWORK = 1,
		MT_ACCOUNTING = 2,
		MT_COSTING = 3,
	}
}
