using UnityEngine;

/// <summary>
/// Raises damage, cuts damage taken and can deal damage at the end of a turn; race and element
/// limit which monsters it applies to.
/// </summary>
public class DragonAttackUpAndReduceDamage : PlayerStatusActiveSkill {
	private int _damgeUp;
	private float _endTurnAttackPercent;
	private float _reduceDamagePercent;
	private int _race;
	private int _element;
	private bool _endTurnDamage;
	private bool _considerDefence;
	
	/// <summary>
	/// The skill's arguments are passed straight through to DragonAttackUpAndReduceDamageStatus
	/// with the same meaning.
	/// </summary>
	public DragonAttackUpAndReduceDamage (int numOfTurn, int damgeUp, float reduceDamagePercent, int race, bool endTurnDamage, float endTurnAttackPercent, bool considerDefence, int element, int id) {
	}
	
	public override void Activate (PlayerMonsterInstance playerMonster)
	{
	}
}
