/// <summary>
/// Shared constant names.
/// </summary>
public static class Constants {
	public static class Dialog {
		/// <summary>
		/// Names of the dialog's button slots, in the order buttons are added.
		/// </summary>
		public const string LEFT = "Left";
		public const string MIDDLE = "Middle";
		public const string RIGHT = "Right";
	}
}
