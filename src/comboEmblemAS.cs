/*
 * Puts a battle-long status on each living enemy. Damage to it grows with each player round of
 * fewer than belowThisCombo combos, up to maxMultiplier.
 */
using UnityEngine;

public class comboEmblemAS : EnemyStatusActiveSkill {
	int numOfTurnUntilMax;
	float maxMultiplierMinusOne;
	int belowThisCombo;
	
	public comboEmblemAS(int numOfTurnUntilMax, float maxMultiplier, int belowThisCombo, int id){
		activeSkillType = SkillDescription.comboEmblemAS;
		this.numOfTurnUntilMax = numOfTurnUntilMax;
		// Stored minus one, as the status adds the 1 back when it scales damage.
		maxMultiplierMinusOne = maxMultiplier - 1;
		this.belowThisCombo = belowThisCombo;
		_id = id;
	}
	
	public override void Activate(PlayerMonsterInstance playerMonserInstance){
		ActivateOnEnemies(enemyInstance => new comboEmblemASStatus(numOfTurnUntilMax, maxMultiplierMinusOne, belowThisCombo, _id));
	}
}
