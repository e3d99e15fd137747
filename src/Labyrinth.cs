using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The battle of a floor: the team (playerMonsterInstArray, its hp shared in hp/maxHp), the floor's
/// waves of enemies (battleScene), the board of gems (puzzleManager) and the HUD (hpBar, timeBar).
/// It runs the rounds: the player's round (a move on the board, the combos eaten, the team's attack
/// and heal), then the enemies' round (cooldowns and attacks, the statuses' round hooks); a wave
/// cleared brings the next, the last one cleared wins, the team's hp at zero loses.
/// SkillInstance.lab, JO.gamePlay, Conquest.gameS and GameController.instance all point at it.
/// </summary>
public class Labyrinth : JO
{
	public PuzzleManager puzzleManager;
	public BattleScene battleScene;
	public GamePlayBar hpBar;
	public TimeBar timeBar;
	public LegacyTween legacyTween;
	public SkillEffect skillEffect;
	public ActiveSkillInfoBox activeSkillInfoBox;
	public BottomGradient bottomGradient;
	public ActiveSkillControl activeSkillControl;

	/// <summary>
	/// The battle's sounds (Sound's and Sound1's clips), the dungeon's menu bar and its treasure
	/// rooms.
	/// </summary>
	public Sound sound;
	public Sound1 sound1;
	public DiamondMenu_View diamondMenu;
	public GameControllerWorld world;

	/// <summary>
	/// The battle's sounds: the skills play theirs on it.
	/// </summary>
	public static AudioManager audioManager;

	/// <summary>
	/// The numbers of the team's hp going down and up.
	/// </summary>
	[System.NonSerialized]
	public PlayerGetDamageDisplay playerGetDamageDisplay;
	[System.NonSerialized]
	public PlayerGetHealDisplay playerGetHealDisplay;

	/// <summary>
	/// The team in battle: the current team's cards in their order, then the helper.
	/// </summary>
	public PlayerMonsterInstance[] playerMonsterInstArray;

	/// <summary>
	/// The enemy the team attacks: the first one of the wave still alive.
	/// </summary>
	[System.NonSerialized]
	public EnemyInstance enemyInstance;

	public PlayerDamageManager playerDamageManager = new PlayerDamageManager();

	/// <summary>
	/// The team's hp, the sum of its monsters' hp, and what is left of it.
	/// </summary>
	public int hp;
	public int maxHp;

	/// <summary>
	/// The battle's main party, the team; its hp (partyHp) is the team's hp.
	/// </summary>
	public Labyrinth main
	{
		get { return this; }
	}

	public int partyHp
	{
		get { return hp; }
	}

	/// <summary>
	/// The combos of the player's round so far.
	/// </summary>
	public int combo;

	/// <summary>
	/// Rounds played on this floor; a round is the player's move and the enemies' answer.
	/// </summary>
	public int round;

	/// <summary>
	/// The round of the last heal.
	/// </summary>
	int _healRound;

	public bool isPlaying;

	/// <summary>
	/// The least combo the combo text's effects start at.
	/// </summary>
	public int minComboLimit = 10;

	/// <summary>
	/// The floor's waves, and the one being fought (from 0).
	/// </summary>
	public List<Wave> waves;
	public int waveIndex;

	/// <summary>
	/// While more than 0, each team monster's attack hits every enemy alive (AttackAllPlayerStatus).
	/// </summary>
	public int attackAll;

	/// <summary>
	/// The party skills' side of the battle: in force (_activated) from its start to its end; the
	/// enemies' rage (the chance that an enemy holds its attack); the leader skill's call when a
	/// party skill brings its round forward; the monster whose skill has just acted.
	/// </summary>
	[System.NonSerialized]
	public bool _activated;
	public MonsterRageInfo monsterRageInfo = new MonsterRageInfo();
	public VoidDelegate skillReadyEvent;
	[System.NonSerialized]
	public PlayerMonsterInstance currentActivatedPlayerMonster;
	public event System.Action<SkillOutcome> OnSkillExcuteEvent;

	/// <summary>
	/// The team attacks: SkillInstance's performPlayerAttackEvent.
	/// </summary>
	public event VoidDelegate OnAttackPlayerEvent
	{
		add { SkillInstance.performPlayerAttackEvent += value; }
		remove { SkillInstance.performPlayerAttackEvent -= value; }
	}

	/// <summary>
	/// The share of the team's hp left.
	/// </summary>
	public float playerMHPRemain
	{
		get { return (float)hp / maxHp; }
	}

	/// <summary>
	/// A skill's outcome has acted for a monster of the team.
	/// </summary>
	public void SkillExcuted(SkillOutcome skillOutcome, PlayerMonsterInstance playerMonster)
	{
		currentActivatedPlayerMonster = playerMonster;
		if (OnSkillExcuteEvent != null)
			OnSkillExcuteEvent(skillOutcome);
	}

	/// <summary>
	/// An entry joins the pool the dropping gems come from, or leaves it.
	/// </summary>
	public void SetNewGemPool(Match3.GemColorType colorType)
	{
		GemAI.gemPool.Add(colorType);
	}

	public void RemoveSpecificGemPool(Match3.GemColorType colorType)
	{
		GemAI.gemPool.Remove(colorType);
	}

	protected virtual void Awake()
	{
		SkillInstance.lab = this;
		audioManager = gameObject.AddComponent<AudioManager>();
		gameObject.AddComponent<MainLoop>();
		gamePlay = this as GamePlay;
		// The play scene stands before the camera, at the enemies' distance from it.
		transform.position = new Vector3(0, 0, TimeConfig.ENEMY_DISTANCE_FROM_CAMERA);
		// The move timer counts the share of the move time left, on the bar's full width.
		timeBar.maxValue = 1;
		timeBar.oriXScale = 1;
		playerGetDamageDisplay = NumberDisplay<PlayerGetDamageDisplay>("playerGetDamageDisplay");
		playerGetHealDisplay = NumberDisplay<PlayerGetHealDisplay>("playerGetHealDisplay");
	}

	/// <summary>
	/// A number of the HUD: a bitmap text in the numbers' font that fades in and out.
	/// </summary>
	T NumberDisplay<T>(string name) where T : PlayerChangeHPDisplay
	{
		GameObject go = new GameObject(name);
		go.transform.parent = transform;
		go.AddComponent<JText>().jFont = new JFont[] { Resources.Load<JFont>("Font/Number") };
		go.AddComponent<AnimateOnce_Alpha>().overHowMuchTime = TimeConfig.LOND_HPCHNAGEPAHSEINOUT;
		return go.AddComponent<T>();
	}

	IEnumerator Start()
	{
		PauseManager.instance.UnPause();
		SetTeam();
		bool ready = false;
		ServerCom.Battle(GameDynamicData.data.userInfo.currDungeon, w => { waves = w; ready = true; }, error => { Debug.LogError(error); ready = true; });
		while (!ready)
			yield return null;
		if (waves == null || waves.Count == 0)
			yield break;

		DungeonBattleModel.instance.Enter(waves);
		AudioController.setVolume("SE", 1);
		SkillInstance.ReInitEvent();
		new TrainerBook(this);
		bottomGradient.Setup();
		DataPackageFloorLevelManager.instance.startFloorLevel.value = GameDynamicData.data.userInfo.currDungeon;
		isPlaying = true;
		for (waveIndex = 0; waveIndex < waves.Count; waveIndex++)
		{
			if (waves[waveIndex].treasure)
			{
				yield return StartCoroutine(world.findOfferModeMB.TreasureRoom(gamePlay));
				continue;
			}
			yield return StartCoroutine(FightWave());
			if (hp <= 0)
			{
				End();
				Sound.play(Sound1.instance.gameOver);
				Core.GamePlayDefeat();
				yield break;
			}
			bool skipEndBattleZone = false;
			SkillInstance.EndBattleZoneEvent(ref skipEndBattleZone);
		}
		End();
		Sound.play(Sound1.instance.victory);
		Core.GamePlayVictory();
	}

	/// <summary>
	/// The team from the player's current team and the helper picked for the floor: each card's
	/// monster with its hp, attack and recovery; the team's hp is their sum. The skills' multipliers
	/// act on the team's own cards (ReInitHelper), each from the attack it starts the battle with.
	/// </summary>
	void SetTeam()
	{
		List<PlayerMonsterInstance> team = new List<PlayerMonsterInstance>();
		List<Card> cards = new List<Card>();
		Team current = ServerCom.user.teams[GameDataController.selectedDeckIndex];
		foreach (KeyValuePair<int, Card> card in new SortedDictionary<int, Card>(current.cards))
		{
			team.Add(new PlayerMonsterInstance(card.Value));
			cards.Add(card.Value);
		}
		if (GameDynamicData.data.userInfo.helperCard != null)
			team.Add(new PlayerMonsterInstance(GameDynamicData.data.userInfo.helperCard));
		playerMonsterInstArray = team.ToArray();

		SkillInstance.ReInitSkills(cards.ToArray(), new int[cards.Count], new int[cards.Count]);
		ReInitHelper.instance.p_inits = new PlayerMonsterStats[cards.Count];
		for (int i = 0; i < cards.Count; i++)
			ReInitHelper.instance.p_inits[i] = cards[i].instance.stats;

		maxHp = 0;
		foreach (PlayerMonsterInstance playerMonster in playerMonsterInstArray)
			maxHp += playerMonster.hp;
		hp = maxHp;
		Vector2 size = hpBar.border_9Sprite.dimensions;
		hpBar.Setup(new Rect(0, 0, size.x, size.y), size);
		hpBar.ChangeTo(size.x, 0);
	}

	/// <summary>
	/// One wave: its enemies appear, then rounds are played until they are all beaten or the team
	/// falls.
	/// </summary>
	IEnumerator FightWave()
	{
		battleScene.ShowWave(waves[waveIndex]);
		AudioController.PlayMusic(waves[waveIndex].alert ? TOS.BgmId.BOSS : TOS.BgmId.BATTLE);
		SkillInstance.EnterBattleZoneEvent();
		yield return new WaitForSeconds(TimeConfig.LONG_ENEMYAPPEAR);
		SkillInstance.EnemyAppearedEvent();
		SkillInstance.ActivateSkillAfterEnemyAppearEvent();

		while (true)
		{
			round++;
			yield return StartCoroutine(PlayerRound());
			if (battleScene.AllDead())
				yield break;

			InactivatePuzzle.StartDarken();
			playerGetDamageDisplay.Reset();
			yield return StartCoroutine(battleScene.EnemyRound());
			playerGetDamageDisplay.EndAllDamage();
			SkillInstance.EndWholeRoundEvent();
			battleScene.CountStatusTurns();
			InactivatePuzzle.StartLighten();
			if (hp <= 0)
				yield break;
		}
	}

	/// <summary>
	/// The player's round: a move on the board and its combos, then the team's attack and heal.
	/// </summary>
	IEnumerator PlayerRound()
	{
		combo = 0;
		enemyInstance = battleScene.FirstAlive();
		DataPackageFloorLevelManager.instance.currentRound.value = round;
		DataPackageFloorLevelManager.instance.startNormalRound.value = round;
		SkillInstance.StartProcessPlayerRoundEvent();
		yield return StartCoroutine(puzzleManager.PlayRound());

		if (combo > 0)
		{
			Sound.play(Sound.thisScript.eatGemClip);
			yield return StartCoroutine(PlayerAttack());
			Heal();
		}
	}

	/// <summary>
	/// What the combos add to each eaten element's magnitude: the first combo counts once, each
	/// further one adds GemAI.EFFECT_COMBO_AMOUNT, up to GemAI.COMBO_EFFECT_LIMIT of them.
	/// </summary>
	public float ComboMultiplier()
	{
		return 1f + Mathf.Min(combo - 1, GemAI.COMBO_EFFECT_LIMIT) * GemAI.EFFECT_COMBO_AMOUNT;
	}

	/// <summary>
	/// Each team monster whose element was eaten hits the first enemy alive with its attack times
	/// the element's magnitude and the combos; the skills change the attack before it starts, and
	/// the damage on its way (SkillInstance's damage events and the enemy's own hooks).
	/// </summary>
	IEnumerator PlayerAttack()
	{
		foreach (PlayerMonsterInstance playerMonster in playerMonsterInstArray)
			playerMonster.stats.BASE_PHYS_ATK = playerMonster.stats._TEMP_PHYS_ATK;
		SkillInstance.PerformPlayerAttackEvent();

		float comboMultiplier = ComboMultiplier();
		foreach (PlayerMonsterInstance playerMonster in playerMonsterInstArray)
		{
			float magnitude = playerDamageManager.attackType[playerMonster.element];
			if (magnitude <= 0)
				continue;
			enemyInstance = battleScene.FirstAlive();
			if (enemyInstance == null)
				break;
			float damage = playerMonster.stats.BASE_PHYS_ATK * magnitude * comboMultiplier * (playerMonster.damageMultipier + playerMonster.addDamageMultipier);
			battleScene.DamageEnemy(playerMonster, enemyInstance, damage, playerMonster.element, AttackType.DEFAULT_TYPE);
			Sound.play(Sound.thisScript.hitMonster);
			if (attackAll > 0)
				foreach (EnemyInstance other in battleScene.enemyInstances)
					if (other != enemyInstance && other.JIsAlive())
						battleScene.DamageEnemy(playerMonster, other, damage, playerMonster.element, AttackType.DEFAULT_TYPE);
			yield return new WaitForSeconds(TimeConfig.SPERATE_PLAYERATTACK);
		}

		float delayTime = 0;
		SkillInstance.FinishDamageEnemyEvent(ref delayTime);
		yield return new WaitForSeconds(TimeConfig.WAIT_ENDPLAYERATTACK + delayTime);
	}

	/// <summary>
	/// The hearts eaten heal the team: its monsters' recovery times the hearts' magnitude and the
	/// combos, up to the team's full hp.
	/// </summary>
	void Heal()
	{
		float magnitude = playerDamageManager.attackType[ConfigPuzzle.HEART];
		if (magnitude <= 0)
			return;
		Sound.play(Sound.thisScript.heal);
		float heal = 0;
		foreach (PlayerMonsterInstance playerMonster in playerMonsterInstArray)
			heal += playerMonster.recover * (1 + playerMonster.addRecoverMPMultipier);
		Recover(heal * magnitude * ComboMultiplier(), false);
	}

	/// <summary>
	/// Heals the team, as the skills change the heal (none while a status stops it, unless forced);
	/// the heal number shows the round's heals, from the round's first.
	/// </summary>
	public void Recover(float heal, bool forceHeal)
	{
		SkillInstance.AlterPlayerHPEvent(ref heal, forceHeal);
		ChangeHP((int)heal);
		if (_healRound != round)
			playerGetHealDisplay.Reset();
		_healRound = round;
		playerGetHealDisplay.GetHeal((int)heal);
	}

	/// <summary>
	/// A skill used: its caster's face shows over the board for a moment, then the skill's big effect
	/// (effectID of the skill effects) over the enemies.
	/// </summary>
	public void playPlayerActiveSkillAnimation(Material faceMaterial, int effectID)
	{
		GameObject face = new GameObject("activeSkillFace");
		face.transform.parent = transform;
		face.AddComponent<MeshRenderer>().material = faceMaterial;
		Destroy(face, TimeConfig.LONG_SKILLEFFECT);
		if (effectID < skillEffect.bigEffect.Length)
			skillEffect.largeEffect(effectID, 0);
	}

	/// <summary>
	/// Changes the team's hp by amount (less than 0: damage), within 0 and the full hp, and shows it
	/// on the hp bar.
	/// </summary>
	public void ChangeHP(int amount)
	{
		hp = Mathf.Clamp(hp + amount, 0, maxHp);
		hpBar.ChangeTo(hpBar.border_9Sprite.dimensions.x * hp / maxHp);
	}

	void End()
	{
		isPlaying = false;
		SkillInstance.ExitGameplayEvent();
	}
}
