/*
 * Starts a battle-long status whose damage boost grows each round with combos and resets after a
 * round without any.
 */
using UnityEngine;

public class IncreaseAttackIfContinueCombo : PlayerStatusActiveSkill {
	public IncreaseAttackIfContinueCombo (int id) {
		activeSkillType = SkillDescription.IncreaseAttackIfContinueCombo;
		_id = id;
	}
	
	public override void Activate (PlayerMonsterInstance playerMonserInstance)
	{
		new IncreaseAttackIfContinueComboStatus(_id).Activate();
	}
}
