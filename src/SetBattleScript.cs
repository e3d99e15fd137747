/// <summary>
/// The battle's set-up as the skills read it: stageElement is the element of the stage being fought
/// (as the board counts them); the floors here carry none, so it stays 0.
/// </summary>
public static class SetBattleScript
{
	public static int stageElement;
}
