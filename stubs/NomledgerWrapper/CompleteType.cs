// Replacement of the NomledgerWrapper library for this module: whether a number series gives the numbers itself.
namespace NomledgerWrapper {
	public enum CompleteType {
		NotComplete = 0,
		Complete = 1,
	}
}
