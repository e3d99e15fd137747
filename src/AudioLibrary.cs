/// <summary>
/// The ids of the game's sounds.
/// </summary>
public static class AudioLibrary
{
	public const string MONEY_CLICK = "SE_MONEY_CLICK";
	public const string MONEY_LAST = "SE_MONEY_LAST";
}
