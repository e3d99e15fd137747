using UnityEngine;

/// <summary>
/// Clears all cooldowns and raises damage; minValidCount sets the least number needed for the
/// effect to apply.
/// </summary>
public class RemoveAllCDAndDamage : PlayerStatusActiveSkill {
	private float _damagePercent;
	private bool _addCriticalHitToDragon;
	private int _minValidCount;
	
	public RemoveAllCDAndDamage (int numOfTurn, float damagePercent, bool addCriticalHitToDragon, int minValidCount, int id){
		activeSkillType = SkillDescription.RemoveAllCDAndDamage;
		_numOfTurn = numOfTurn;
		_damagePercent = damagePercent;
		_addCriticalHitToDragon = addCriticalHitToDragon;
		_minValidCount = minValidCount;
		_id = id;
	}
	
	/// <summary>
	/// The other team monsters' skills are charged at once; with at least _minValidCount of them
	/// charged so, the team's attack is raised too.
	/// </summary>
	public override void Activate (PlayerMonsterInstance playerMonster)
	{
		int charged = 0;
		foreach (PlayerMonsterInstance member in lab.playerMonsterInstArray)
		{
			if (member == playerMonster || member.skillTurnsLeft <= 0)
				continue;
			member.skillTurnsLeft = 0;
			charged++;
		}
		if (charged >= _minValidCount)
			new RemoveAllCDAndDamageStatus(_numOfTurn, _id, _damagePercent, playerMonster, _addCriticalHitToDragon).Activate();
	}
}
