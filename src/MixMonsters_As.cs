/*
 * Hits the first living enemy with the sum of every team member's base attack. _damagePercent is
 * fixed at 1 and _considerDefence at true.
 */
using UnityEngine;

public class MixMonsters_As : ActiveSkill {
	private float _damagePercent;
	private bool _considerDefence;
	public MixMonsters_As () {
		activeSkillType = SkillDescription.MixMonsters_As;
		_damagePercent = 1;
		_considerDefence = true;
	}
	
	/// <summary>
	/// The whole team's attack in one hit on the enemy the team attacks.
	/// </summary>
	public override void Activate (PlayerMonsterInstance playerMonster)
	{
		float damage = 0;
		// Example: attacks of 500, 700 and 300 sum to 1500 at _damagePercent 1.
		foreach (PlayerMonsterInstance member in lab.playerMonsterInstArray)
			damage += member.stats.BASE_PHYS_ATK * _damagePercent;
		// With no enemy alive, the summed damage is dropped.
		EnemyInstance enemyInstance = lab.battleScene.FirstAlive();
		if (enemyInstance == null)
			return;
		if (_considerDefence)
			lab.battleScene.DamageEnemy(playerMonster, enemyInstance, damage, playerMonster.element, AttackType.IsActiveSkillDamageDuringPuzzleRound);
		else
			lab.battleScene.AlterToEnemyDamageForced(enemyInstance, damage);
	}
}
