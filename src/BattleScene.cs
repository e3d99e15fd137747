using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The enemies' side of the battle: the enemies of the wave being fought, the damage the team deals
/// them and the enemies' round, with the hooks enemy abilities and statuses attach to:
/// - modifyAttackValueDelegate changes the damage of each hit after the enemy's defence;
/// - the can-enemy-attack and before-attacked functions run before an enemy whose cooldown is over
///   attacks the team, and can stop the attack or hold the round;
/// - the after-round functions run when the enemies' round is over;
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
	/// team (CaveBossFightSceneScript.realTeam, by place, a slot at each place of a wave even past its
	/// enemies) and the layout's enemies (LevelEditorLittleBattleLayoutScript) are theirs, the next
	/// four after the first in the summon slots; then their attributes come into force.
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
		CaveBossFightSceneScript.realTeam = new EnemySlot[Mathf.Max(BattleConstants.NUM_BATTLE_ROW, enemyInstances.Count)];
		for (int i = 0; i < CaveBossFightSceneScript.realTeam.Length; i++)
		{
			CaveBossFightSceneScript.realTeam[i] = new EnemySlot();
			if (i < enemyInstances.Count)
				CaveBossFightSceneScript.realTeam[i].enemyInstance = enemyInstances[i];
		}
		battleBackground.teamSummon1 = CaveBossFightSceneScript.realTeam[1];
		battleBackground.teamSummon2 = CaveBossFightSceneScript.realTeam[2];
		battleBackground.teamSummon3 = CaveBossFightSceneScript.realTeam[3];
		battleBackground.teamSummon4 = CaveBossFightSceneScript.realTeam[4];
		foreach (EnemyInstance enemyInstance in enemyInstances)
			enemyInstance.ActivateAttributes();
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
	/// One hit of the team on an enemy: the skills change the damage (SkillInstance's
	/// alterToEnemyDamage events), the enemy's defence takes its part (one point at least goes
	/// through), the skills and the enemy's hooks change what is left, and the enemy loses it (its
	/// pmiHurt hook runs).
	/// </summary>
	public void DamageEnemy(PlayerMonsterInstance attacker, EnemyInstance enemyInstance, float damage, int element, int attackType)
	{
		bool ignoreElement = false;
		SkillInstance.AlterToEnemyDamageEvent(attacker, ref damage, element, enemyInstance, ref ignoreElement, false, attackType);
		float oldDamage = damage;
		damage = Mathf.Max(1, damage - enemyInstance.enemyData.defense);
		SkillInstance.AlterToEnemyDamageAfterDefenceEvent(attacker, ref damage, ref oldDamage, element, enemyInstance, false, attackType);
		if (modifyAttackValueDelegate != null)
			modifyAttackValueDelegate(attacker, ref damage, ref oldDamage, element, enemyInstance, false, attackType);

		enemyInstance.GetHurt((int)damage);
		if (enemyInstance.enemyData.pmiHurt != null)
			enemyInstance.enemyData.pmiHurt(attacker, enemyInstance, damage, element, attackType);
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
	/// An attack on the team (enemyInstance: its attacker, if any): the skills and the attacker's
	/// pmiAlterToPlayerDamage hook change its damage, and the team's hp loses it. A test (isTesting)
	/// changes nothing.
	/// </summary>
	public void MakePlayerGetHurt(EnemyInstance enemyInstance, float damage, int element, bool directAttack, bool isTesting)
	{
		SkillInstance.AlterToPlayerDamageEvent(ref damage, enemyInstance, element, directAttack, isTesting);
		if (enemyInstance != null && enemyInstance.enemyData.pmiAlterToPlayerDamage != null)
			enemyInstance.enemyData.pmiAlterToPlayerDamage(ref damage, enemyInstance, element, directAttack, 0, false, false, isTesting);
		if (isTesting)
			return;
		SkillInstance.GetHurtDamage2Event(enemyInstance, damage, element);
		SkillInstance.lab.ChangeHP(-(int)damage);
		SkillInstance.lab.playerGetDamageDisplay.GainDamage((int)damage);
	}

	/// <summary>
	/// The enemies' round: the statuses' round hooks run, then each enemy's cooldown counts down and
	/// an enemy at zero attacks the team (its own attributes' before-attack hooks first; a hook or the
	/// enemies' rage may stop it) and starts its cooldown again.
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
			foreach (VoidDelegateEIBoolRefFloat function in _beforeAttackedFunctions.ToArray())
				if (enemyInstance.attributes.Contains(function.Target as EnemyAttribute))
					function(enemyInstance, ref performAttack, ref additionalSeparateTime);
			foreach (VoidDelegateEIBoolRefFloat function in _canEnemyAttackFunctions.ToArray())
				function(enemyInstance, ref performAttack, ref additionalSeparateTime);
			float holdChance = SkillInstance.lab.monsterRageInfo.addDisableAttackChance;
			if (holdChance > 0 && Random.value < holdChance)
				performAttack = false;
			SkillInstance.SeparateEnemyAttackEvent(enemyInstance, ref performAttack, ref additionalSeparateTime);
			if (performAttack)
			{
				if (normalAPRunOnetimeFunc != null)
				{
					VoidDelegate function = normalAPRunOnetimeFunc;
					normalAPRunOnetimeFunc = null;
					function();
				}
				Sound.play(Sound.thisScript.monsterAttack);
				MakePlayerGetHurt(enemyInstance, enemyInstance.enemyData.enemyAttack, enemyInstance.enemyData.element, true, false);
				enemyInstance.enemyData.cd = enemyInstance.enemyData.attackDuration;
			}
			yield return new WaitForSeconds(TimeConfig.SPERATE_ENEMYATTACK + additionalSeparateTime);
			if (SkillInstance.lab.hp <= 0)
				yield break;
		}
		yield return new WaitForSeconds(TimeConfig.WAIT_ENDENEMYATTACK);
		foreach (VoidDelegate function in _afterProcessPlayerRoundFuncs.ToArray())
			function();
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

	/// <summary>
	/// The enemy abilities' side: the board's events, the call at a move of gems, the call once at
	/// the next enemy's attack, the statuses added by kind, the functions run after each round, and
	/// those kept for a restore of the battle's data (a battle here is never restored).
	/// </summary>
	public BoardEventObjects BoardEventObjects = new BoardEventObjects();
	public VoidDelegate notDoFuncInMoveGem;
	public VoidDelegate normalAPRunOnetimeFunc;
	public int[] s_AddStatusCounter = new int[System.Enum.GetValues(typeof(StatusConstants)).Length];
	List<VoidDelegate> _afterProcessPlayerRoundFuncs = new List<VoidDelegate>();
	List<VoidDelegate> _restoreDataFuncs = new List<VoidDelegate>();

	/// <summary>
	/// The least id of the poison statuses; the seconds an enemy's move takes to answer.
	/// </summary>
	public const int minPoison = 0;
	public float _enemyMoveRepsonse = TimeConfig.SPERATE_ENEMYATTACK;

	/// <summary>
	/// The team in battle, and its gauge (the hp bar) where the heals it gets fly to.
	/// </summary>
	public List<PlayerMonsterInstance> playerMonsters
	{
		get { return new List<PlayerMonsterInstance>(SkillInstance.lab.playerMonsterInstArray); }
	}

	public Transform _sgu
	{
		get { return SkillInstance.lab.hpBar.transform; }
	}

	public void AddFunctionToAfterProcessPlayerRoundFunc(VoidDelegate function)
	{
		_afterProcessPlayerRoundFuncs.Add(function);
	}

	public void RemoveFunctionToAfterProcessPlayerRoundFunc(VoidDelegate function)
	{
		_afterProcessPlayerRoundFuncs.Remove(function);
	}

	public void AddFunctionToRestoreDataFunc(VoidDelegate function)
	{
		_restoreDataFuncs.Add(function);
	}

	public void RemoveFunctionToRestoreDataFunc(VoidDelegate function)
	{
		_restoreDataFuncs.Remove(function);
	}

	/// <summary>
	/// The point distance units above the target.
	/// </summary>
	public Vector3 _calculateTargetPosition(float distance, GameObject target)
	{
		return target.transform.position + Vector3.up * distance;
	}

	/// <summary>
	/// A status icon of the battle (its id) over the enemies, shown or not.
	/// </summary>
	public BattleStatusScript addStatus(int id, bool show)
	{
		GameObject go = new GameObject("status" + id);
		go.transform.parent = transform;
		go.SetActive(show);
		return go.AddComponent<BattleStatusScript>();
	}

	/// <summary>
	/// An enemy's attack move of that pattern over frames, without starting an attack of its round.
	/// </summary>
	public void DoAttackUtilWithoutStart(int attackPattern, EnemyInstance enemyInstance, int frames)
	{
		enemyInstance._defaultAttack(frames <= 0);
	}

	/// <summary>
	/// After delay seconds the screen takes the colour (r, g, b) for fadeIn, stay and fadeOut
	/// seconds: an object over the scene while it lasts.
	/// </summary>
	public void MakeScreenColorWhite(int id, float fadeIn, float stay, float fadeOut, float delay, int r, int g, int b)
	{
		StartCoroutine(Util.CallWithDelay(() =>
		{
			GameObject go = new GameObject("screenColor");
			go.transform.parent = transform;
			go.AddComponent<MeshRenderer>().material.color = new Color32((byte)r, (byte)g, (byte)b, 255);
			Destroy(go, fadeIn + stay + fadeOut);
		}, delay));
	}

	/// <summary>
	/// Runs the function with its arguments time seconds from now, as a step of the effect id.
	/// </summary>
	public void AddExecFunctionInIdDelegate(System.Action<float, int> function, int id, float time, float a, int b)
	{
		StartCoroutine(Util.CallWithDelay(() => function(a, b), time));
	}

	public void AddExecFunctionInIdDelegate(System.Action<bool> function, int id, float time, bool a)
	{
		StartCoroutine(Util.CallWithDelay(() => function(a), time));
	}

	public void AddExecFunctionInIdDelegate(System.Action<float> function, int id, float time, float a)
	{
		StartCoroutine(Util.CallWithDelay(() => function(a), time));
	}

	public void AddExecFunctionInIdDelegate(System.Action<int, float, System.Func<PlayerMonsterInstance, float>, System.Func<PlayerMonsterInstance, float>, int, int, bool, bool, bool, bool> function,
		int id, float time, int a, float b, System.Func<PlayerMonsterInstance, float> c, System.Func<PlayerMonsterInstance, float> d, int e, int f, bool g, bool h, bool i, bool j)
	{
		StartCoroutine(Util.CallWithDelay(() => function(a, b, c, d, e, f, g, h, i, j), time));
	}

	/// <summary>
	/// An effect's call to let the enemies' round go on as soon as their moves are done: the round
	/// here keeps no wait of its own for it to drop.
	/// </summary>
	public void setNoDelayWhenEnemyIsDone(float time)
	{
	}
}
