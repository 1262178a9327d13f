// Replacement of the PersonalAccWrapper library for this module: a note text (of a transaction or an account).
namespace PersonalAccWrapper {
	public partial class Note {
		private readonly string mText;
		public Note() : this("") { }
		public Note(string text) { mText = text ?? ""; }
		public Note(Note other) : this(other?.mText) { }
		public string op_Implicit() { return mText; }
		public static implicit operator string(Note n) { return n?.mText; }
		public override string ToString() { return mText; }
	}
}
