/// <summary>
/// The kinds of the battle's status effects (BattleScene.s_AddStatusCounter counts them) and of
/// the particles the enemies' effects send.
/// </summary>
public enum StatusConstants
{
	smiteStatus,
	hitPerTurnDoubleStatus,
	_2OutArmyParticle,
	_2PurpleHealParticle,
	_2GreenHealParticle
}
