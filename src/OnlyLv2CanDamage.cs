/*
 * Shields this enemy so hits on it do no damage until the player eats a combo with at least one
 * level 2 gem, which lowers the shield until the next player round starts. Activate loads the
 * shield prefab, hooks the damage, combo and round-start handlers, then runs the round-start
 * handler once. DeActivate unhooks them and destroys the shield. canDamage is the shared flag: the
 * combo handler sets it, the round-start handler clears it, and both refresh the shield.
 */
using UnityEngine;

public class OnlyLv2CanDamage : EnemyAttribute
{
	private EnemyInstance _enemyInstance;

	private float effectScale;

	private GameObject sheild;

	private GameObject lv2CanAttack_go;

	private bool _useDiablo;

	private GameObject sheild_preb;

	private GameObject lv2CanAttack_preb;

	private bool canDamage;

	public OnlyLv2CanDamage(bool useDiablo)
	{
		_useDiablo = useDiablo;
	}

	/// <summary>
	/// Each round the shield is up; a combo with a level 2 gem brings it down for the round's attack.
	/// </summary>
	public override void Activate(EnemyInstance enemyInstance)
	{
		_enemyInstance = enemyInstance;
		sheild_preb = (GameObject)Resources.Load("Battle/Sheild");
		_enemyInstance.battleScene.modifyAttackValueDelegate += ModifyAttackValueFunc;
		SkillInstance.eatComboEvent += EatComboFunc;
		SkillInstance.startProcessPlayerRoundEvent += StartProcessPlayerRoundFunc;
		// Run once here so the shield is made and shown from the start, not only from the next
		// round.
		StartProcessPlayerRoundFunc();
	}

	public override void DeActivate(ref bool skipEnd)
	{
		DeActivate();
	}

	public void DeActivate()
	{
		_enemyInstance.battleScene.modifyAttackValueDelegate -= ModifyAttackValueFunc;
		SkillInstance.eatComboEvent -= EatComboFunc;
		SkillInstance.startProcessPlayerRoundEvent -= StartProcessPlayerRoundFunc;
		RemoveEffect();
	}

	private void ModifyAttackValueFunc(PlayerMonsterInstance attacker, ref float damage, ref float oldDamage, int element, EnemyInstance enemyInstance, bool isTesting = false, int attackType = -1)
	{
		// Hits on other enemies, or any hit once canDamage is set, pass unchanged.
		if (enemyInstance != _enemyInstance || canDamage)
			return;
		damage = 0;
		oldDamage = 0;
	}

	void EatComboFunc(int numEaten, int numEatenLv2, int element, Vector3 pos, PuzzleGem[] eatenGem, ref float percent, ref float additonalPercentToMagnitude)
	{
		// A combo with no level 2 gem leaves the shield as it is.
		if (numEatenLv2 == 0)
			return;
		canDamage = true;
		Effect();
	}

	/// <summary>
	/// The shield shows over the enemy while it is up.
	/// </summary>
	private void Effect(ActiveSkill activeSkill = null)
	{
		// The shield is made the first time only, and later calls just show or hide it.
		if (sheild == null)
		{
			sheild = (GameObject)Object.Instantiate(sheild_preb);
			sheild.name = "Sheild";
			sheild.transform.parent = _enemyInstance.transform;
			sheild.transform.localPosition = Vector3.zero;
		}
		// It shows exactly while canDamage is false.
		NGUITools.SetActive(sheild, !canDamage);
	}

	/// <summary>
	/// A new round: the shield is up again.
	/// </summary>
	private void StartProcessPlayerRoundFunc()
	{
		canDamage = false;
		Effect();
	}

	private void Efefct2(ref float delayTime)
	{
	}

	private void RemoveEffect()
	{
		Object.Destroy(sheild);
	}
}
