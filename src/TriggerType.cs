/// <summary>
/// When a board event (BattleScene.BoardEventObjects) runs: as a combo is eaten, before or after
/// its gems go.
/// </summary>
public enum TriggerType
{
	beforeEatGem,
	afterEatGem
}
