/// <summary>
/// Text configuration entries.
/// </summary>
public class TextConfig {
	/// <summary>
	/// A localized text with a $1 placeholder.
	/// </summary>
	public class TextLocalize {
		public string text = "";

		/// <summary>
		/// The text with $1 replaced by value.
		/// </summary>
		public string Replace(string value) {
			return text.Replace("$1", value);
		}
	}
}
