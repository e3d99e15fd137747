/// <summary>
/// The board's gem kinds: the elements count from 0 (water, fire, earth, light, dark: the attributes
/// less one), the heart (HP) comes after them.
/// </summary>
public static class ConfigPuzzle
{
	public const int HEART = 5;
	public const int HP = HEART;
}
