using UnityEngine;

/// <summary>
/// Sets HP to 1 and deals damage scaled by damagePercent.
/// </summary>
public class ChangeHPTo1AndDamage : ActiveSkill { //playerstatus skill or enemy skill
	private float _damagePercent;
	
	public ChangeHPTo1AndDamage (float damagePercent) {
		activeSkillType = SkillDescription.ChangeHPTo1AndDamage;
		_damagePercent = damagePercent;
	}

	/// <summary>
	/// The team is left 1 HP; every enemy alive takes the caster's attack times damagePercent.
	/// </summary>
	public override void Activate (PlayerMonsterInstance playerMonster)
	{
		lab.ChangeHP(1 - lab.hp);
		foreach (EnemyInstance enemyInstance in lab.battleScene.enemyInstances)
			if (enemyInstance.JIsAlive())
				lab.battleScene.DamageEnemy(playerMonster, enemyInstance, playerMonster.stats.BASE_PHYS_ATK * _damagePercent, playerMonster.element, AttackType.IsActiveSkillDamageDuringPuzzleRound);
	}
}
