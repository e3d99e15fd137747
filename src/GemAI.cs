/// <summary>
/// The gems' effect on the attack: each combo after the first adds EFFECT_COMBO_AMOUNT to the
/// eaten elements' magnitude, for at most COMBO_EFFECT_LIMIT combos; a gem counts by its level's
/// multiplier (LevelMultiplier, from level 1).
/// </summary>
public static class GemAI
{
	public static float EFFECT_COMBO_AMOUNT = 0.25f;
	public const int COMBO_EFFECT_LIMIT = 10;
	public static float[] LevelMultiplier = { 1f, 1.5f, 2f, 2.5f, 3f };
}
