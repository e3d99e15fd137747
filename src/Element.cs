/// <summary>
/// The monster elements.
/// </summary>
public static class Element {
	public enum ID {
	}

	/// <summary>
	/// The element's name as used in sprite names.
	/// </summary>
	public static string GetTypeName(ID element) {
		return element.ToString().ToLowerInvariant();
	}
}
