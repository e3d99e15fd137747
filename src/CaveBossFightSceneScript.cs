/// <summary>
/// The boss fight's team of enemies, by row.
/// </summary>
public class CaveBossFightSceneScript
{
	public static EnemySlot[] realTeam;
}
