/// <summary>
/// The battle's measures: one animation frame, in seconds; the places of a wave's enemies.
/// </summary>
public static class BattleConstants
{
	public const float BATTLE_FRAME_RATE = 1f / 30f;
	public const int NUM_BATTLE_ROW = 5;
}
