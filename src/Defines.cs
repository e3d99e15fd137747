/// <summary>
/// Shared numeric constants.
/// </summary>
public static class Defines {
	/// <summary>
	/// RGB 128 as a colour ratio.
	/// </summary>
	public const float RGB128ToFloat = 128f / 255f;

	/// <summary>
	/// Side of a card icon, in units.
	/// </summary>
	public const float CardIconSize = 96f;
}
