/// <summary>
/// Text measures.
/// </summary>
public static class MiscCalculation {
	public const int NARROW_CHAR_WIDTH = 14;

	/// <summary>
	/// The width the text takes: a wide (CJK) character twice a narrow one.
	/// </summary>
	public static int GetJaggedLength(string str) {
		int length = 0;
		foreach (char c in str)
			length += c >= '\u2E80' ? 2 * NARROW_CHAR_WIDTH : NARROW_CHAR_WIDTH;
		return length;
	}
}
