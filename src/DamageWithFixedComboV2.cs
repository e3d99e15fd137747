/*
 * Scales the team's damage to this enemy by one of five factors picked from the enemy's and the
 * attacker's elements, and each scaled hit steps a goal combo toward a newly rolled goal. Activate
 * always listens for gem eats, rolls the first new goal, hooks EnemyDamage for the first hit on
 * this enemy and registers round-end and restore functions. With HarmAppearWithComboAttraibute it
 * also sets up to five ruin stones, two materials and a particle prefab, and registers
 * EnemyAttack, which animates the stones and hooks EnemyDamage again before each enemy attack. The
 * round-end function moves the rolled goal into _goalCombo and rolls the next.
 */
using UnityEngine;

public class DamageWithFixedComboV2 : EnemyAttribute
{
	private Material ruinMaterial20;
	
	private EnemyInstance _enemyInstance;
	
	private bool _isLv2;
		
	private Material ruinMaterial;
	
	private int _minGoalCombo;
	private int _maxGoalCombo;
	
	private int _goalCombo;
	private int _newGoalCombo;
	private int _comboAte;
	
	private float _goalMinus2ComboDamagePercent;
	private float _goalMinus1ComboDamagePercent;
	private float _goalComboDamagePercent;
	private float _goalPlus1ComboDamagePercent ;
	private float _goalPlus2ComboDamagePercent ;
	
	private Transform[] ruinStonesT;
	private GameObject[] ruinStonesGO;
	private Renderer[] ruinStonesR;
	
	private Transform ruinStoneParent;
	
	private GameObject particleEffectGO;
	
	private float distanceFromCenter;
	
	public DamageWithFixedComboV2( int minGoalCombo, int maxGoalCombo, float goalMinus2ComboDamagePercent,
	                              float goalMinus1ComboDamagePercent, float goalComboDamagePercent,
	                              float goalPlus1ComboDamagePercent, float goalPlus2comboDamagePercent, bool isLv2 = false)
	{
		
		_isLv2 = isLv2;
		
		distanceFromCenter = 1f;
		
		_minGoalCombo = minGoalCombo;
		_maxGoalCombo = maxGoalCombo;
		_goalMinus2ComboDamagePercent = goalMinus2ComboDamagePercent;
		_goalMinus1ComboDamagePercent = goalMinus1ComboDamagePercent;
		_goalComboDamagePercent = goalComboDamagePercent;
		_goalPlus1ComboDamagePercent = goalPlus1ComboDamagePercent;
		_goalPlus2ComboDamagePercent = goalPlus2comboDamagePercent;
	}
	
	public override void Save( int[] saveArray, ref int saveArrayCounter )
	{
		saveData.setValue( saveArray, saveArrayCounter++, _goalCombo );
		saveData.setValue( saveArray, saveArrayCounter++, _newGoalCombo );
		saveData.setValue( saveArray, saveArrayCounter++, _comboAte );
	}
	
	public override void Load( int[] saveArray )
	{
		int saveArrayCounter = 0;
		_goalCombo = saveArray[ saveArrayCounter++];
		_newGoalCombo = saveArray[ saveArrayCounter++];
		_comboAte = saveArray[ saveArrayCounter ++];
	}
	
	public override void Activate(EnemyInstance enemyInstance)
	{
		_enemyInstance = enemyInstance;

		// Lv2 listens after gems are eaten, otherwise before; DeActivate removes it under the same
		// trigger.
		if(_isLv2 == true)
		{
			_enemyInstance.battleScene.BoardEventObjects.AddEvent(EatComboEvent, TriggerType.afterEatGem);
		}
		else
		{
			_enemyInstance.battleScene.BoardEventObjects.AddEvent(EatComboEvent, TriggerType.beforeEatGem);
		}

		if (_enemyInstance.HaveAttribute(typeof(HarmAppearWithComboAttraibute)))
		{
			// The arrays exist only in the appear mode, so every stone loop sits behind that
			// mode's check; numRuinStones must not exceed 5.
			ruinStonesT = new Transform[5];
			ruinStonesGO = new GameObject[5];
			ruinStonesR = new Renderer[5];
			
			for (int i = 0; i < _enemyInstance.numRuinStones; i++)
			{
				ruinStonesT[i] = _enemyInstance.ruinStone_T.getChild(i);
				ruinStonesGO[i] = _enemyInstance.ruinStone_T.getChild(i).gameObject;
				ruinStonesR[i] = _enemyInstance.ruinStone_T.getChild(i).getChild("Stone").GetComponent<Renderer>();
				
				// Parked 100 units up until UpdateAppear moves them.
				ruinStonesGO[i].transform.localPosition = new Vector3(0, 100, 0);
			}
			
			ruinStoneParent = _enemyInstance.ruinStone_T.parent;
			
			// Both copies carry the stone texture: ruinMaterial is black at zero alpha and
			// ruinMaterial20 opaque white; UpdateAppear puts ruinMaterial on the stones.
			ruinMaterial = new Material((Material) Resources.Load("Effects/Materials/PlainWhite"));
			ruinMaterial20 = new Material(ruinMaterial);
			
			ruinMaterial.mainTexture = _enemyInstance.ruinStone_tex;
			ruinMaterial.color = new Color32(0, 0, 0, 0);
			
			ruinMaterial20.mainTexture = _enemyInstance.ruinStone_tex;
			ruinMaterial20.color = new Color32(255, 255, 255, 255);
			
			// The prefab is kept and instantiated once per stone in UpdateAppear.
			particleEffectGO = (GameObject) Resources.Load("Effects/GreenShock");
			
			_enemyInstance.battleScene.AddBeforeAttackedFunction(EnemyAttack);
		}
		
		// The int Random.Range excludes its upper bound, so the + 1 lets _maxGoalCombo be rolled;
		// min 4 and max 7 give 4 to 7.
		_newGoalCombo = Random.Range( _minGoalCombo, _maxGoalCombo + 1 );
		
		// The first hit on this enemy is scaled even before any enemy attack has re-hooked the
		// function.
		_enemyInstance.battleScene.modifyAttackValueDelegate += EnemyDamage;
		_enemyInstance.battleScene.AddFunctionToAfterProcessPlayerRoundFunc(EndWholeRoundFunction);
		_enemyInstance.battleScene.AddFunctionToRestoreDataFunc(EndWholeRoundFunctionFromRestore);
	}
	
	public void ActualActivate()
	{
	}
	
	public override void DeActivate(ref bool skipEnd)
	{
		DeActivate();
	}
	
	/// <summary>
	/// Undoes Activate, and is also called from EatComboEvent.
	/// </summary>
	void DeActivate()
	{
		if (particleEffectGO != null)
		{
			GameObject.Destroy(particleEffectGO);
		}
		
		// The null checks cover the non-appear mode, where the materials are never made.
		if (ruinMaterial != null)
		{
			GameObject.Destroy(ruinMaterial);
		}
		
		if (ruinMaterial20 != null)
		{
			GameObject.Destroy(ruinMaterial20);
		}
		
		if(_isLv2 == true)
		{
			_enemyInstance.battleScene.BoardEventObjects.RemoveEvent(EatComboEvent, TriggerType.afterEatGem);
		}
		else
		{
			_enemyInstance.battleScene.BoardEventObjects.RemoveEvent(EatComboEvent, TriggerType.beforeEatGem);
		}
		
		// Removes one subscription of EnemyDamage.
		_enemyInstance.battleScene.modifyAttackValueDelegate -= EnemyDamage;
		
		// The stones are wired up in appear mode alone.
		if (_enemyInstance.HaveAttribute(typeof(HarmAppearWithComboAttraibute)))
		{
			for (int i = 0; i < _enemyInstance.numRuinStones; i++)
			{
				// Each stone goes back under the enemy, 100 units up.
				ruinStonesGO[i].transform.parent = _enemyInstance.gameObject.transform;
				ruinStonesGO[i].transform.localPosition = new Vector3(0, 100, 0);
			}
		}
		
		if (_enemyInstance.HaveAttribute(typeof(HarmAppearWithComboAttraibute)))
		{
			_enemyInstance.battleScene.RemoveBeforeAttackedFunction(EnemyAttack);
		}
		
		_enemyInstance.battleScene.RemoveFunctionToAfterProcessPlayerRoundFunc(EndWholeRoundFunction);
		_enemyInstance.battleScene.RemoveFunctionToRestoreDataFunc(EndWholeRoundFunctionFromRestore);
	}
	
	private void EnemyAttack( EnemyInstance enemyInstance, ref bool enemyStillPerformAttack, ref float additionalSeparateTime )
	{
		if (_enemyInstance.HaveAttribute(typeof(HarmAppearWithComboAttraibute)))
		{
			UpdateAppear();
		}
		else
		{
			UpdateDisappear();
		}

		// Starts the delayed enemy turn and adds 2.1 seconds to the pause.
		_enemyInstance.StartCoroutine(_DelayToStartProcessEnemyTurn());	
		
		additionalSeparateTime += 2.1f;
	}
	
	private void StartProcessPlayerRoundFunc()
	{
		_enemyInstance.StartCoroutine(_DelayToStartProcessPlayerTurn());
	}
	
	void MyUpdate()
	{
		if (NGUITools.GetActive(_enemyInstance.enemyImage.getChild("BombIcon").gameObject) == true)
		{
			_enemyInstance.battleScene._calculateTargetPosition(500, _enemyInstance.battleScene.playerMonsters[0].gameObject);
		}
	}
	
	private void UpdateAppear()
	{
		for (int i = 0; i < _enemyInstance.numRuinStones; i++)
		{
			// Random.Range(0, 2) gives 0 or 1, so a move takes 5 or 6 times BATTLE_FRAME_RATE.
			float time = (5f + Random.Range(0, 2)) * BattleConstants.BATTLE_FRAME_RATE;
			
			// ruinStonesT[i] and ruinStonesGO[i] hold the same child, so the target is the stone's
			// own world position.
			StartCoroutine(Util.MoveLocalPositionToTarget(ruinStonesGO[i].transform, ruinStonesT[i].position, time, 0));
			
			StartCoroutine(_enemyInstance.rotateAroundCenter(120, 0.01f, ruinStonesGO[i]));
		}

		for (int i = 0; i < _enemyInstance.numRuinStones; i++)
		{
			// Stones are reparented only after their coroutines have started.
			ruinStonesGO[i].transform.parent = ruinStoneParent;
			
			// No parent is set, so the copied local position acts as a world position.
			GameObject particle_GO = (GameObject) Object.Instantiate(particleEffectGO);
			particle_GO.transform.localPosition = ruinStonesGO[i].transform.localPosition;
			
			NGUITools.SetActive(particle_GO, true);
		}
		
		for (int i = 0; i < _enemyInstance.numRuinStones; i++)
		{
			ruinStonesR[i].sharedMaterial = ruinMaterial;
		}
		
		// Re-hooks damage for the next attack, once even if still hooked; EnemyDamage removes it
		// again after one use.
		_enemyInstance.battleScene.modifyAttackValueDelegate -= EnemyDamage;
		_enemyInstance.battleScene.modifyAttackValueDelegate += EnemyDamage;
	}
	
	private void UpdateDisappear()
	{
	}
	
	private void EatComboEvent(int numEaten, int numEatenLv2, int element, Vector3 pos, PuzzleGem[] eatenGem, ref float percent, ref float additonalPercentToMagnitude)
	{
		if(_isLv2 == false)
		{
			// Without Lv2, an eat whose first gem is of element 1 (fire) is ignored; eatenGem must
			// hold at least one gem.
			if (eatenGem[0].element == GlobalVars.FIRE)
			{
				return;
			}
		}

		// _comboAte only grows here; with Lv2, numEaten 3 and numEatenLv2 2 add 5.
		_comboAte += numEaten;

		if(_isLv2 == true)
		{
			_comboAte += numEatenLv2;
		}
		
		if (_enemyInstance.HaveAttribute(typeof(HarmAppearWithComboAttraibute)))
		{
			if(_comboAte >= _minGoalCombo)
			{
				Debug.Log("combo num:" + numEaten + ", inc:" + (_comboAte));
				
				ActualActivate();
				
				// Removes the registration under beforeEatGem, while with Lv2 it was added under
				// afterEatGem.
				_enemyInstance.battleScene.BoardEventObjects.RemoveEvent(EatComboEvent, TriggerType.beforeEatGem);
			}
		}
		else
		{
			Debug.Log("combo num:" + numEaten + ", inc:" + (_comboAte));
			
			// E.g. with _minGoalCombo 5, eats of 2 and then 3 reach 5, roll a new goal, zero this
			// eat's percent and end the attribute.
			if (_comboAte >= _minGoalCombo)
			{
				_newGoalCombo = Random.Range(_minGoalCombo, _maxGoalCombo + 1);
				
				percent = 0f;
				
				_enemyInstance.battleScene.modifyAttackValueDelegate += EnemyDamage;
				
				// DeActivate takes one EnemyDamage subscription off again, so the hook remains
				// only if it was attached before the += above.
				DeActivate();
				
				_enemyInstance.battleScene.RemoveBeforeAttackedFunction(EnemyAttack);
			}
		}
	}
	
	void EnemyDamage(PlayerMonsterInstance attacker, ref float damage, ref float oldDamage, int element,
	                 EnemyInstance enemyInstance, bool isTesting = false, int attackType = -1)
	{
		// Only the hits on this enemy count, not those on the others of its wave.
		if (enemyInstance != _enemyInstance)
			return;
		// E.g. goal 6 and new goal 10 give 4 delayed steps of +1; 10 to 6 gives 4 steps of −1.
		int comboDifference = _newGoalCombo - _goalCombo;
		
		for (int i = 0; i < Mathf.Abs(comboDifference); i++)
		{
			DelayedFuncCallWithOdinReference delay = _enemyInstance.battleScene._DelayedFuncCall(i);
			
			// Step i waits i × 8/30 seconds: 0, about 0.27, 0.53 and 0.8.
			delay.setDelay((i) * (8f / 30f));
			delay.setNonSelfDestroy();
			
			delay.setVoidFunction((pmi, e, c, r) =>
			                      {
				if (comboDifference > 0)
				{
					// if goalCombo 6->10, 'comboDifference' will be '4', so we need to update comboGoal everytime plus 1 combo
					_goalCombo++;
				}
				else
				{
					// if goalCombo 10->6, 'comboDifference' will be '-4', so we need to update comboGoal everytime minus 1 combo
					_goalCombo--;
				}});
			
			delay.setUseMoreAccurateSetupCanvasDelegate();
			delay.setParticleCreationPurpleGem( attacker, enemyInstance, 201, 202 );
		}
		
		// Set before the delayed steps run, so this holds the goal as it will be after stepping.
		_newGoalCombo = _goalCombo + comboDifference;
		
		// Fire enemy: wood gets the +1 factor, metal −1, earth the goal factor, water +2, fire −2;
		// e.g. a metal attacker with a −1 factor of 0.8 turns 250 into 200.
		if (_enemyInstance.enemyData.element == GlobalVars.FIRE)
		{
			if (attacker.element == GlobalVars.WOOD)
			{
				damage = _goalPlus1ComboDamagePercent * damage;
			}
			
			if (attacker.element == GlobalVars.METAL)
			{
				damage = _goalMinus1ComboDamagePercent * damage;
			}
			
			if (attacker.element == GlobalVars.EARTH)
			{
				damage = _goalComboDamagePercent * damage;
			}
			
			if (attacker.element == GlobalVars.WATER)
			{
				damage = _goalPlus2ComboDamagePercent * damage;
			}
			
			if (attacker.element == GlobalVars.FIRE)
			{
				damage = _goalMinus2ComboDamagePercent * damage;
			}
		}
		
		// A water enemy applies the goal factor to every attacker.
		if (_enemyInstance.enemyData.element == GlobalVars.WATER)
		{
			damage = _goalComboDamagePercent * damage;
		}
		
		// Wood enemy: wood −2, metal +1, earth −1, water goal, fire +2. An enemy whose element is
		// none of these four keeps its damage unchanged.
		if (_enemyInstance.enemyData.element == GlobalVars.WOOD)
		{
			if (attacker.element == GlobalVars.WOOD)
			{
				damage = _goalMinus2ComboDamagePercent * damage;
			}
			
			if (attacker.element == GlobalVars.METAL)
			{
				damage = _goalPlus1ComboDamagePercent * damage;
			}
			
			if (attacker.element == GlobalVars.EARTH)
			{
				damage = _goalMinus1ComboDamagePercent * damage;
			}
			
			if (attacker.element == GlobalVars.WATER)
			{
				damage = _goalComboDamagePercent * damage;
			}
			
			if (attacker.element == GlobalVars.FIRE)
			{
				damage = _goalPlus2ComboDamagePercent * damage;
			}
		}
		
		// Metal enemy: wood −1, metal −2, earth +2, water goal, fire +1.
		if (_enemyInstance.enemyData.element == GlobalVars.METAL)
		{
			if (attacker.element == GlobalVars.WOOD)
			{
				damage = _goalMinus1ComboDamagePercent * damage;
			}
			
			if (attacker.element == GlobalVars.METAL)
			{
				damage = _goalMinus2ComboDamagePercent * damage;
			}
			
			if (attacker.element == GlobalVars.EARTH)
			{
				damage = _goalPlus2ComboDamagePercent * damage;
			}
			
			if (attacker.element == GlobalVars.WATER)
			{
				damage = _goalComboDamagePercent * damage;
			}
			
			if (attacker.element == GlobalVars.FIRE)
			{
				damage = _goalPlus1ComboDamagePercent * damage;
			}
		}
		
		// One use per subscription.
		_enemyInstance.battleScene.modifyAttackValueDelegate -= EnemyDamage;
	}
	
	private void EndWholeRoundFunction()
	{
		// E.g. a rolled 9 becomes the goal, and a fresh value in [_minGoalCombo, _maxGoalCombo] is
		// rolled for the next round.
		_goalCombo = _newGoalCombo;
		_newGoalCombo = Random.Range( _minGoalCombo, _maxGoalCombo + 1 );

		if (_enemyInstance.HaveAttribute(typeof(HarmAppearWithComboAttraibute)))
		{
			// The stone references are read again each round, and the stones are not parked again.
			ruinStonesT = new Transform[5];
			ruinStonesGO = new GameObject[5];
			ruinStonesR = new Renderer[5];

			for (int i = 0; i < _enemyInstance.numRuinStones; i++)
			{
				ruinStonesT[i] = _enemyInstance.ruinStone_T.getChild(i);
				ruinStonesGO[i] = _enemyInstance.ruinStone_T.getChild(i).gameObject;
				ruinStonesR[i] = _enemyInstance.ruinStone_T.getChild(i).getChild("Stone").GetComponent<Renderer>();
			}
		}
	}
	
	void EndWholeRoundFunctionFromRestore()
	{
		// On restore the goal takes the rolled value, and that value itself stays unchanged.
		_goalCombo = _newGoalCombo;
	}
	
	void StartMoveGemFunction()
	{
		_newGoalCombo = Random.Range( _minGoalCombo, _maxGoalCombo + 1 );
	}
}
