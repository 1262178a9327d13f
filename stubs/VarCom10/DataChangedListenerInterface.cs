// Replacement of the VarCom10 library for this module: a listener that a component tells when its data changed.
namespace VarCom10 {
	public partial interface DataChangedListenerInterface<T> {
		void DataChanged(T value);
	}
}
