// Replacement of the VarCom10 library for this module: the ids of the links between states.
namespace VarCom10 {
	public partial class StateNavigation {
		public static int NEXT_STATE { get; } = 1;
		public static int PREVIOUS_STATE { get; } = 2;
		public static int SEARCH_STATE { get; } = 3;
	}
}
