using System.Collections.Generic;

/// <summary>
/// The gems' effect on the attack: each combo after the first adds EFFECT_COMBO_AMOUNT to the
/// eaten elements' magnitude, for at most COMBO_EFFECT_LIMIT combos; a gem counts by its level's
/// multiplier (LevelMultiplier, from level 1). The gems that drop onto the board: an element of the
/// pool (gemPool, each element's colour with its weight: TypeColor to start with, more entries while
/// a skill adds them), at level 2 as often as its element's Lv2DropRate says (in percent).
/// </summary>
public static class GemAI
{
	public static float EFFECT_COMBO_AMOUNT = 0.25f;
	public const int COMBO_EFFECT_LIMIT = 10;
	public static float[] LevelMultiplier = { 1f, 1.5f, 2f, 2.5f, 3f };

	public static readonly Match3.GemColorType[] TypeColor = {
		new Match3.GemColorType(0, 10), new Match3.GemColorType(1, 10), new Match3.GemColorType(2, 10),
		new Match3.GemColorType(3, 10), new Match3.GemColorType(4, 10), new Match3.GemColorType(5, 10) };

	public static List<Match3.GemColorType> gemPool = new List<Match3.GemColorType>(TypeColor);

	public static float[] Lv2DropRate = new float[PowerUp.MAX_ELEMENT_NUMBER + 1];

	/// <summary>
	/// The element of a gem that drops: one of the pool's, as likely as its weight.
	/// </summary>
	public static int RandomElement()
	{
		int total = 0;
		foreach (Match3.GemColorType colorType in gemPool)
			total += colorType.weight;
		int pick = JU.randomI(total);
		foreach (Match3.GemColorType colorType in gemPool)
		{
			if (pick < colorType.weight)
				return colorType.color;
			pick -= colorType.weight;
		}
		return 0;
	}
}
