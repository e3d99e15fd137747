/*
 * Starts a status for _numOfTurn turns. It raises by _damgeUp percent the damage of team monsters
 * matching _race and _element, and cuts damage taken by _reduceDamagePercent. With _endTurnDamage
 * set, it also strikes at each round's end with _endTurnAttackPercent of what those monsters
 * dealt, and the caster is the attacker of that strike.
 */
using UnityEngine;

public class DragonAttackUpAndReduceDamage : PlayerStatusActiveSkill {
	private int _damgeUp;
	private float _endTurnAttackPercent;
	private float _reduceDamagePercent;
	private int _race;
	private int _element;
	private bool _endTurnDamage;
	private bool _considerDefence;
	
	public DragonAttackUpAndReduceDamage (int numOfTurn, int damgeUp, float reduceDamagePercent, int race, bool endTurnDamage, float endTurnAttackPercent, bool considerDefence, int element, int id) {
		activeSkillType = SkillDescription.DragonAttackUpAndReduceDamage;
		_numOfTurn = numOfTurn;
		_damgeUp = damgeUp;
		_reduceDamagePercent = reduceDamagePercent;
		_race = race;
		_endTurnDamage = endTurnDamage;
		_endTurnAttackPercent = endTurnAttackPercent;
		_considerDefence = considerDefence;
		_element = element;
		_id = id;
	}
	
	public override void Activate (PlayerMonsterInstance playerMonster)
	{
		new DragonAttackUpAndReduceDamageStatus(_numOfTurn, _damgeUp, _reduceDamagePercent, _race, _endTurnDamage, _endTurnAttackPercent, _considerDefence, _element, _id, playerMonster).Activate();
	}
}
