/*
 * For _numOfTurn turns, turns every team monster's attack to _element and boosts damage by
 * _damagePercent in rounds of exactly one combo.
 */
using UnityEngine;

public class ChangeAttackElementAndSingleAttackUp : PlayerStatusActiveSkill {
	private float _damagePercent;
	private int _element;

	public ChangeAttackElementAndSingleAttackUp (int numOfTurn, int element, float damagePercent, int id) {
		activeSkillType = SkillDescription.ChangeAttackElementAndSingleAttackUp;
		_numOfTurn = numOfTurn;
		_element = element;
		_damagePercent = damagePercent;
		_id = id;
	}
	
	public override void Activate (PlayerMonsterInstance playerMonster)
	{
		new ChangeAttackElementAndSingleAttackUpStatus(_numOfTurn, _element, _damagePercent, _id).Activate();
	}
}
