// Replacement of the VarCom10 library for this module: the grid hook VStateGrid calls after a user edit (H2's piece of VState).
namespace VarCom10 {
	public partial class VState {
		/// <summary>A user edit changed a cell (after GridEditorExit, a drop-down pick or a check toggle); list states mark their data changed.</summary>
		public virtual void GridCellChanged(int col, int row) { }
	}
}
