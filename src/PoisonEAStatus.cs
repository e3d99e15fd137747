/*
 * Poison status that acts each enemy round while the enemy at this enemy's row still has oldhp
 * above 0. It flashes the screen twice and schedules a chain of timed functions that ends in a hit
 * on the team of at least 1 damage. Activate adds it to the round data, reloads the icon prefab by
 * name, gives other enemies with the same _id the icon and recolours the prefab's particles. Save
 * writes the base fields, the row and the percent, and the saving constructor reads them back in
 * that order. Each round also lengthens each PoisonEAStatus with the same turnsFromNow by one
 * turn.
 */
using UnityEngine;
using BattleScript = BattleScene;

public class PoisonEAStatus : PlayerStatus
{
	public EnemyInstance _enemyInstance;
	public EnemyInstance enemyInstance2;
	
	private float _damagePercent;
	private int _damgePercentSave;
	private GameObject hpEffectGO;
	private Transform[] hpEffectArray;
	
	public PoisonEAStatus( int numOfTurn, int id, EnemyInstance enemyInstance, float damagePercentRelateToHP,
	                      GameObject hpEffectGO )
	{
		this.numOfTurn = numOfTurn;
		this.id = id;
		_enemyInstance = enemyInstance;
		_damagePercent = damagePercentRelateToHP;
		// The enemy now in realTeam at this enemy's row; its oldhp decides whether the poison
		// acts.
		enemyInstance2 = CaveBossFightSceneScript.realTeam[_enemyInstance.row].enemyInstance;

		this.hpEffectGO = hpEffectGO;
	}
	
	public PoisonEAStatus( int[] saveArray, ref int saveArrayCounter )
	{
		load( saveArray, ref saveArrayCounter );
		// Reads the row that Save wrote.
		_enemyInstance = CaveBossFightSceneScript.realTeam[saveArray[saveArrayCounter++]].enemyInstance;
		_damgePercentSave = saveArray[saveArrayCounter++];
		// Converts back to a share: a saved 12 gives 0.12.
		_damagePercent = _damgePercentSave / 100f;
		
		// _enemyInstance is restored first, because its row is read here.
		enemyInstance2 = CaveBossFightSceneScript.realTeam[_enemyInstance.row].enemyInstance;
	}
	
	public override void Activate()
	{
		_enemyInstance.battleScene.AddRoundAffectData(this);

		hpEffectGO = (GameObject) Resources.Load("Battle/" + (hpEffectGO != null ? hpEffectGO.name : null));

		for(int i = 0; i < BattleConstants.NUM_BATTLE_ROW; i++)
		{
			// The other enemies of the same monster in the wave show the poison too.
			if(CaveBossFightSceneScript.realTeam[i].enemyInstance != null
			   && CaveBossFightSceneScript.realTeam[i].enemyInstance._id == _enemyInstance._id
			   && CaveBossFightSceneScript.realTeam[i].enemyInstance != _enemyInstance)
			{
				GameObject hpEffect = (GameObject) GameObject.Instantiate(hpEffectGO);

				hpEffect.transform.parent = CaveBossFightSceneScript.realTeam[i].enemyInstance.hpNumber.gameObject.transform;
				hpEffect.transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
				hpEffect.transform.localPosition = new Vector3(220,0,0);
				NGUITools.SetActive(hpEffect, true);
			}
		}

		// The instances above were copied before this, so only the prefab's children get the new
		// start colour.
		hpEffectArray = hpEffectGO.transform.getChildArray();
		for(int i = 0; i < hpEffectArray.Length; i++)
		{
			hpEffectArray[i].gameObject.GetComponent<ParticleSystem>().startColor  = new Color32(233,37,37,255); 
		}
	}
	
	public override void DeActivate()
	{
		battleScene.RemoveRoundAffectData(this);
		
		thisStatusIsRemovedFunc();

		// Also clears the smite status counter and adds 1 to a team score quest counter.
		battleScene.s_AddStatusCounter[(int) StatusConstants.smiteStatus] = 0;
		
		PlayerTeamScoreControl.addData(PlayerTeamScoreControl.DISPEL_FREEZE_CHALLENGING_QUEST,1);
	}
	
	public override void FunctionCalledEachEnemyRound(ref float delayTime)
	{
		if(enemyInstance2.enemyData.oldhp > 0)
		{
			int poisonId = BattleStatusContainer.instance.getAvailableId();
			
			int poisonNumber = 1;
			
			float delayTime1 = 0;

			// Adds 15/30 + 0.3 = 0.8 seconds to the round's delay.
			delayTime += MathUtil.divideAndGetFloat(15f, 30f) + 2 * 0.15f;
			
			// The flash colours are scaled to 20% and 40%, giving (10, 51, 10) and (20, 102, 20),
			// at 0.8 and 0.65 seconds.
			battleScene.MakeScreenColorWhite(poisonId, .15f, .5f, .15f, .8f, (int) (51 * .2f), (int) (255*.2f), (int) (51 * .2f));
			
			battleScene.MakeScreenColorWhite(poisonId, .15f, .5f, .15f, delayTime1 + .65f, (int) (51 * .4f), (int) (255*.4f), (int) (51 * .4f));
			
			// Timed at 0.7 + delayTime, then 1 and 1.3 seconds later; if delayTime was 0 before
			// this call, that is 1.5, 2.5 and 2.8.
			battleScene.AddExecFunctionInIdDelegate(GeneralAttack, poisonId, 0.7f + delayTime, battleScene._enemyMoveRepsonse, poisonId);
			
			battleScene.AddExecFunctionInIdDelegate(_exchangePlayerGem, poisonId, 0.7f + delayTime + 1f, false);
			
			battleScene.AddExecFunctionInIdDelegate(_enemyInstance._defaultAttack, poisonId, 0.7f + delayTime + 1.3f, false);
			
			battleScene.AddExecFunctionInIdDelegate(_playerNormalGetHurt, poisonId, 0.7f + delayTime + 1.3f, NO_EXTRA_DAMAGE, 0.01f, (PlayerMonsterInstance _p) => _enemyInstance.enemyData.pmiAttack, (PlayerMonsterInstance _p) =>
              {
				// A monster _p loses hp × share, at least 1: hp 400 at 0.05 loses 20, and hp 10
				// loses 1.
				return Mathf.Max(1f,_p.hp * _damagePercent);
              }, everyThingIsNormal, everyThingIsNormal, RandomUtil.randomBoolean(50, 50), true, false, false);
			
			// Statuses start 0.05 seconds apart for each step their id lies above minPoison.
			battleScene.AddExecFunctionInIdDelegate(battleScene.setNoDelayWhenEnemyIsDone, poisonId, (this.id - BattleScript.minPoison) * 0.05f, 8f/30f);
			
			BattleStatusContainer.instance.addData(poisonId, poisonNumber);
			
			int _turnFromNow = turnsFromNow();
			
			// The matches include this status itself, since its turnsFromNow equals its own.
			for (int i = 0; i < battleScene.roundAffectDatas.Count; i++)
			{
				PoisonEAStatus _as = battleScene.roundAffectDatas[i] as PoisonEAStatus;
				if (_as != null)
				{
					if (_as != null)
					{
						int _turnFromNow_sub = _as.turnsFromNow();
						
						if (_turnFromNow_sub == _turnFromNow)
						{
							_as.numOfTurn++;
							
							battleScene.RemoveRoundAffectData(_as);
							battleScene.AddRoundAffectData(_as);
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Saves the base status fields, the enemy's row and the damage percent as a whole percent (0.05
	/// is saved as 5).
	/// </summary>
	public override void Save(int[] saveArray, ref int saveArrayCounter )
	{
		base.Save( saveArray, ref saveArrayCounter );
		saveArray[saveArrayCounter++] = _enemyInstance.row;
		_damgePercentSave = Mathf.RoundToInt(_damagePercent * 100);
		saveArray[saveArrayCounter++] = _damgePercentSave;
	}
}
