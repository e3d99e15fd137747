/// <summary>
/// The player's damage of a round: the magnitude the eaten gems give each element (attackType, by
/// element, the heart included).
/// </summary>
public class PlayerDamageManager
{
	public float[] attackType = new float[PuzzleManager.MAX_ELEMENT];

	public void Clear()
	{
		for (int i = 0; i < attackType.Length; i++)
			attackType[i] = 0;
	}
}
