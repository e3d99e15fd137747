/// <summary>
/// The screens the game loads by name.
/// </summary>
public static class Constant
{
	public const ViewIndex scenes_monsterProfile = ViewIndex.LEADER_BOARD_PROFILE;
}
