/// <summary>
/// The board's gem kinds: the elements count from 0 (water, fire, earth, light, dark: the attributes
/// less one), the heart (HP) comes after them.
/// </summary>
public static class ConfigPuzzle
{
	public const int HEART = 5;
	public const int HP = HEART;

	/// <summary>
	/// The element strong against each element: water against fire, fire against earth, earth
	/// against water, light and dark each against the other; none (-1) against the heart.
	/// </summary>
	public static readonly int[] OPPOSITE_ELEMENT = { 2, 0, 1, 4, 3, -1 };
}
