/// <summary>
/// The board's move: MOVEGEM_TIME seconds to drag a gem (before any extra time).
/// </summary>
public static class ConfigPuzzleDamage
{
	public const float MOVEGEM_TIME = TimeConfig.TIMEBAR_COUNTDOWNTIME;
}
