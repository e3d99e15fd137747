using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The enemies' side of the battle: the enemies of the wave being fought, the damage the team deals
/// them and the enemies' round, with the hooks enemy abilities and statuses attach to:
/// - the before-attacked functions run before each hit on an enemy and can stop it;
/// - modifyAttackValueDelegate changes the damage of each hit after the enemy's defence;
/// - the can-enemy-attack functions run before an enemy whose cooldown is over attacks, and can
///   stop the attack or hold the round;
/// - roundAffectDatas holds the statuses in force: each enemies' round runs their round hooks,
///   and each round they last takes one of their turns (the last one deactivates them).
/// </summary>
public class BattleScene : MonoBehaviour
{
	public BattleBackground battleBackground;

	/// <summary>
	/// Called on the damage of an attack, which the handlers may change.
	/// </summary>
	public VoidDelegateRefFloatSS modifyAttackValueDelegate;

	/// <summary>
	/// The enemies of the wave being fought, in their places.
	/// </summary>
	public List<EnemyInstance> enemyInstances = new List<EnemyInstance>();

	public List<Status> roundAffectDatas = new List<Status>();

	List<EnemyInstance> _roundAffectDatas = new List<EnemyInstance>();

	List<VoidDelegateEIBoolRefFloat> _beforeAttackedFunctions = new List<VoidDelegateEIBoolRefFloat>();

	List<VoidDelegateEIBoolRefFloat> _canEnemyAttackFunctions = new List<VoidDelegateEIBoolRefFloat>();

	/// <summary>
	/// The enemies stand above the board.
	/// </summary>
	void Awake()
	{
		transform.localPosition = new Vector3(0, 1.5f, 0);
	}

	public void addRoundAffectData(EnemyInstance enemyInstance)
	{
		_roundAffectDatas.Add(enemyInstance);
	}

	/// <summary>
	/// A status comes into force: it shows as an object carrying it (StatusMono), on its enemy for
	/// an enemy's status.
	/// </summary>
	public void AddRoundAffectData(Status status)
	{
		roundAffectDatas.Add(status);
		if (status.statusMono != null)
			return;
		EnemyStatus enemyStatus = status as EnemyStatus;
		GameObject go = new GameObject(status.GetType().Name);
		go.transform.parent = enemyStatus != null && enemyStatus.enemyInstance != null ? enemyStatus.enemyInstance.transform : transform;
		status.statusMono = go.AddComponent<StatusMono>();
		status.statusMono.status = status;
	}

	public void RemoveRoundAffectData(Status status)
	{
		roundAffectDatas.Remove(status);
	}

	public void AddBeforeAttackedFunction(VoidDelegateEIBoolRefFloat function)
	{
		_beforeAttackedFunctions.Add(function);
	}

	public void RemoveBeforeAttackedFunction(VoidDelegateEIBoolRefFloat function)
	{
		_beforeAttackedFunctions.Remove(function);
	}

	public void AddCanEnemyAttackFunction(VoidDelegateEIBoolRefFloat function)
	{
		_canEnemyAttackFunctions.Add(function);
	}

	public void RemoveCanEnemyAttackFunction(VoidDelegateEIBoolRefFloat function)
	{
		_canEnemyAttackFunctions.Remove(function);
	}

	/// <summary>
	/// The enemies of a wave take their places, in a row, in place of the last wave's; the enemy
	/// team (CaveBossFightSceneScript.realTeam, by place) and the layout's enemies
	/// (LevelEditorLittleBattleLayoutScript) are theirs.
	/// </summary>
	public void ShowWave(Wave wave)
	{
		foreach (EnemyInstance enemyInstance in enemyInstances)
			if (enemyInstance != null)
				Destroy(enemyInstance.gameObject);
		enemyInstances.Clear();
		for (int i = 0; i < wave.enemies.Count; i++)
		{
			GameObject go = new GameObject("enemy" + (i + 1));
			go.transform.parent = transform;
			go.transform.localPosition = new Vector3((i - (wave.enemies.Count - 1) / 2f) * 1.2f, 0, 0);
			EnemyInstance enemyInstance = go.AddComponent<EnemyInstance>();
			enemyInstance.Init(this, wave.enemies[i], i);
			enemyInstances.Add(enemyInstance);
		}
		LevelEditorLittleBattleLayoutScript.enemyInstances = enemyInstances.ToArray();
		CaveBossFightSceneScript.realTeam = new EnemySlot[enemyInstances.Count];
		for (int i = 0; i < enemyInstances.Count; i++)
		{
			CaveBossFightSceneScript.realTeam[i] = new EnemySlot();
			CaveBossFightSceneScript.realTeam[i].enemyInstance = enemyInstances[i];
		}
	}

	public EnemyInstance FirstAlive()
	{
		foreach (EnemyInstance enemyInstance in enemyInstances)
			if (enemyInstance.JIsAlive())
				return enemyInstance;
		return null;
	}

	public bool AllDead()
	{
		return FirstAlive() == null;
	}

	/// <summary>
	/// One hit of the team on an enemy: the before-attacked functions may stop it; the skills change
	/// the damage (SkillInstance's alterToEnemyDamage events), the enemy's defence takes its part
	/// (one point at least goes through), the skills and the enemy's hooks change what is left, and
	/// the enemy loses it.
	/// </summary>
	public void DamageEnemy(PlayerMonsterInstance attacker, EnemyInstance enemyInstance, float damage, int element, int attackType)
	{
		bool performAttack = true;
		float delayTime = 0;
		foreach (VoidDelegateEIBoolRefFloat function in _beforeAttackedFunctions.ToArray())
			function(enemyInstance, ref performAttack, ref delayTime);
		if (!performAttack)
			return;

		bool ignoreElement = false;
		SkillInstance.AlterToEnemyDamageEvent(attacker, ref damage, element, enemyInstance, ref ignoreElement, false, attackType);
		float oldDamage = damage;
		damage = Mathf.Max(1, damage - enemyInstance.enemyData.defense);
		SkillInstance.AlterToEnemyDamageAfterDefenceEvent(attacker, ref damage, ref oldDamage, element, enemyInstance, false, attackType);
		if (modifyAttackValueDelegate != null)
			modifyAttackValueDelegate(attacker, ref damage, ref oldDamage, element, enemyInstance, false, attackType);

		enemyInstance.GetHurt((int)damage);
		SkillInstance.GetHurtDamageEvent(attacker, enemyInstance, damage, element, attackType);
		ShowDamage(enemyInstance, (int)damage);
	}

	/// <summary>
	/// Damage as it is, no skill changing it and no defence taking its part, to the enemy the team
	/// attacks (or the one given).
	/// </summary>
	public void AlterToEnemyDamageForced(float damage)
	{
		AlterToEnemyDamageForced(SkillInstance.lab.enemyInstance, damage);
	}

	public void AlterToEnemyDamageForced(EnemyInstance enemyInstance, float damage)
	{
		enemyInstance.GetHurt((int)damage);
		ShowDamage(enemyInstance, (int)damage);
	}

	/// <summary>
	/// The damage shows over the enemy, drifting up and away.
	/// </summary>
	void ShowDamage(EnemyInstance enemyInstance, int damage)
	{
		GameObject go = (GameObject)Instantiate(Resources.Load("Animate_EnemyDamageText"));
		go.name = "damage";
		go.transform.parent = enemyInstance.transform;
		go.transform.localPosition = Vector3.zero;
		go.AddComponent<TextMesh>().text = damage.ToString();
		Destroy(go, TimeConfig.DAMAGETEXT_TRAVELTIME + TimeConfig.DAMAGETEXT_STOPTIME + TimeConfig.DAMAGETEXT_PHASEOUTTIME);
	}

	public void MakePlayerGetHurt(int damage, int element, bool directAttack, bool isTesting)
	{
		MakePlayerGetHurt(null, damage, element, directAttack, isTesting);
	}

	/// <summary>
	/// An attack on the team (enemyInstance: its attacker, if any): the skills change its damage,
	/// and the team's hp loses it. A test (isTesting) changes nothing.
	/// </summary>
	public void MakePlayerGetHurt(EnemyInstance enemyInstance, float damage, int element, bool directAttack, bool isTesting)
	{
		SkillInstance.AlterToPlayerDamageEvent(ref damage, enemyInstance, element, directAttack, isTesting);
		if (isTesting)
			return;
		SkillInstance.GetHurtDamage2Event(enemyInstance, damage, element);
		SkillInstance.lab.ChangeHP(-(int)damage);
		SkillInstance.lab.playerGetDamageDisplay.GainDamage((int)damage);
	}

	/// <summary>
	/// The enemies' round: the statuses' round hooks run, then each enemy's cooldown counts down and
	/// an enemy at zero attacks the team (unless a hook or the enemies' rage stops it) and starts its
	/// cooldown again.
	/// </summary>
	public IEnumerator EnemyRound()
	{
		SkillInstance.PerformEnemyAttackEvent();
		float delayTime = 0;
		foreach (Status status in roundAffectDatas.ToArray())
			status.EnemyRound(ref delayTime);
		yield return new WaitForSeconds(TimeConfig.WAIT_STARTENEMYATTACK + delayTime);

		foreach (EnemyInstance enemyInstance in enemyInstances)
		{
			if (!enemyInstance.JIsAlive() || --enemyInstance.enemyData.cd > 0)
				continue;
			bool performAttack = true;
			float additionalSeparateTime = 0;
			foreach (VoidDelegateEIBoolRefFloat function in _canEnemyAttackFunctions.ToArray())
				function(enemyInstance, ref performAttack, ref additionalSeparateTime);
			float holdChance = SkillInstance.lab.monsterRageInfo.addDisableAttackChance;
			if (holdChance > 0 && Random.value < holdChance)
				performAttack = false;
			SkillInstance.SeparateEnemyAttackEvent(enemyInstance, ref performAttack, ref additionalSeparateTime);
			if (performAttack)
			{
				MakePlayerGetHurt(enemyInstance, enemyInstance.enemyData.enemyAttack, enemyInstance.enemyData.element, true, false);
				enemyInstance.enemyData.cd = enemyInstance.enemyData.attackDuration;
			}
			yield return new WaitForSeconds(TimeConfig.SPERATE_ENEMYATTACK + additionalSeparateTime);
			if (SkillInstance.lab.hp <= 0)
				yield break;
		}
		yield return new WaitForSeconds(TimeConfig.WAIT_ENDENEMYATTACK);
	}

	/// <summary>
	/// A round is over: each status in force takes one of its turns, and one with none left is
	/// deactivated.
	/// </summary>
	public void CountStatusTurns()
	{
		foreach (Status status in roundAffectDatas.ToArray())
		{
			if (--status.numOfTurn > 0)
				continue;
			status.DeActivate();
			RemoveRoundAffectData(status);
			status.thisStatusIsRemovedFunc();
		}
	}

	/// <summary>
	/// A delayed call on this scene's object; the caller sets it up.
	/// </summary>
	public DelayedFuncCallWithOdinReference _DelayedFuncCall(int index)
	{
		return gameObject.AddComponent<DelayedFuncCallWithOdinReference>();
	}

	public IEnumerator _setMonsterPosition(Transform target, float x, float y, float time, float delay, EnemyInstance enemyInstance)
	{
		yield break;
	}
}
