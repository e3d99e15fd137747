/// <summary>
/// The player's figures in battle (PLAYER_STAT_AR, by PlayerPropertyEnum less one): the extra
/// seconds a move on the board lasts (EXTRATIME_TURN_GEM), which the skills add to up to
/// DefaultMaxExtraTimeTurnGem, and take back when they end.
/// </summary>
public static class PlayerDataManager
{
	public enum PlayerPropertyEnum
	{
		NONE, EXTRATIME_TURN_GEM
	}

	public static double[] PLAYER_STAT_AR = new double[1];

	public const float DefaultMaxExtraTimeTurnGem = 3f;

	public static float ExtraTimeTurnGem
	{
		get { return (float)PLAYER_STAT_AR[(int)PlayerPropertyEnum.EXTRATIME_TURN_GEM - 1]; }
	}
}
