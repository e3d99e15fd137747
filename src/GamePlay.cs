/// <summary>
/// The play scene's behaviour: the scene named GamePlay (Core.Config.SceneName.GAMEPLAY_SCENE)
/// carries it, and it is the battle (Labyrinth) that the scene plays.
/// </summary>
public class GamePlay : Labyrinth
{
	/// <summary>
	/// Set once the treasure room's chest is picked up.
	/// </summary>
	public bool openTreasureSucceed;
}
