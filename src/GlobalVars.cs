/// <summary>
/// The board's elements under the names the combo goal's damage tables use: water, fire and earth
/// as the board counts them, wood and metal for its fourth and fifth.
/// </summary>
public static class GlobalVars
{
	public const int WATER = 0;
	public const int FIRE = 1;
	public const int EARTH = 2;
	public const int WOOD = 3;
	public const int METAL = 4;
}
