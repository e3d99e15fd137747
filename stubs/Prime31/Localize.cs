// Stand-in for the Prime31 localization helper (P31.Localize): the text of a key, from the game's
// strings file; this build ships none, so a key stands for its own text.
namespace P31 {
	public class Localize {
		public static Localize instance = new Localize();

		public string this[string key] {
			get { return key; }
		}
	}
}
