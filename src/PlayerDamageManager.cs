/// <summary>
/// The player's damage of a round: the magnitude the eaten gems give each element (attackType, by
/// element, the heart included).
/// </summary>
public class PlayerDamageManager
{
	public float[] attackType = new float[PuzzleManager.MAX_ELEMENT];

	/// <summary>
	/// What one level-one gem of each element adds to its magnitude (MIN_MATCH of them make 1).
	/// </summary>
	public float[] PUZZLE_DROP_EFFECT = new float[PuzzleManager.MAX_ELEMENT];

	public PlayerDamageManager()
	{
		for (int i = 0; i < PUZZLE_DROP_EFFECT.Length; i++)
			PUZZLE_DROP_EFFECT[i] = 1f / MatchElementController.MIN_MATCH;
	}

	public void Clear()
	{
		for (int i = 0; i < attackType.Length; i++)
			attackType[i] = 0;
	}
}
