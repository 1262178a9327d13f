// Replacement of the VarCom10 library for this module: the base of the program's forms.
namespace VarCom10 {
	public partial class TVForm : System.Windows.Forms.Form {
		/// <summary>The form's id in the larger program (settings and help are stored under it).</summary>
		public string ID { get; set; }
	}
}
