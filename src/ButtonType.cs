/// <summary>
/// How a button looks: NO, the plain one.
/// </summary>
public enum ButtonType {
	NO
}
