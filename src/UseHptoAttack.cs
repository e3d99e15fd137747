/*
 * Spends a share of the team's current HP, then raises damage for _numOfTurn turns through a
 * SaverPowerStatus.
 */
using UnityEngine;

public class UseHptoAttack : PlayerStatusActiveSkill {
	private float _damgeUpPercent;
	private float _hpPercent;
	private bool _considerDefence;
	
	public UseHptoAttack (int numOfTurn, float damgeUpPercent, float hpPercent, bool considerDefence, int id) {
		activeSkillType = SkillDescription.UseHptoAttack;
		_numOfTurn = numOfTurn;
		_damgeUpPercent = damgeUpPercent;
		_hpPercent = hpPercent;
		_considerDefence = considerDefence;
		_id = id;
	}
	
	/// <summary>
	/// Example: hp 900 and _hpPercent 0.25 lose 225; the int cast drops any fraction.
	/// </summary>
	public override void Activate (PlayerMonsterInstance playerMonster)
	{
		// The HP spent, then the attack raised for the turns.
		lab.ChangeHP(-(int)(lab.hp * _hpPercent));
		new SaverPowerStatus(_numOfTurn, _damgeUpPercent, _id).Activate();
	}
}
