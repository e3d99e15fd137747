/// <summary>
/// The elements the skills power up: the board's, from 0 to MAX_ELEMENT_NUMBER (the heart).
/// </summary>
public static class PowerUp
{
	public const int MAX_ELEMENT_NUMBER = ConfigPuzzle.HEART;
}
