/// <summary>
/// The engine's layers the game puts its objects on.
/// </summary>
public static class UI
{
	/// <summary>
	/// The engine's built-in UI layer.
	/// </summary>
	public const int LAYER = 5;
}
