/*
 * Stops this enemy's normal attack and instead hurts the team by its enemyAttack one second later.
 * CanEnemyAttackFunction clears canAttack and schedules DelayedAttack through a self-destroying
 * delayed call. _enemyInstance and _enemyInstance1 are static, so every instance shares them, and
 * the last Activate decides whose battleScene each DeActivate uses. _ReInit places a twin effect
 * relative to _enemyInstance1 and the first enemy of realTeam.
 */
using UnityEngine;

public partial class MustKillTogether : EnemyAttribute
{
	/// <summary>
	/// Static, so it is shared by all instances.
	/// </summary>
	static EnemyInstance _enemyInstance;

	private GameObject effect_GO;

	private GameObject rebornControlTwins_Preb;

	private GameObject rebornTwins_Preb;

	private static EnemyInstance _enemyInstance1;

	private float distanceOfMontsers;
	
	public MustKillTogether()
	{
	}
	
	public override void Activate(EnemyInstance enemyInstance)
	{
		_enemyInstance = enemyInstance;
		
		_enemyInstance.battleScene.AddCanEnemyAttackFunction(CanEnemyAttackFunction);
	}
	
	public override void DeActivate(ref bool skipEnd)
	{
		DeActivate();
	}
	
	public void DeActivate()
	{
		_enemyInstance.battleScene.RemoveCanEnemyAttackFunction(CanEnemyAttackFunction);
	}
	
	void CanEnemyAttackFunction( EnemyInstance enemyInstance, ref bool canAttack, ref float additionalSeparateTime )
	{
		canAttack = false;
		
		DelayedFuncCallWithOdinReference delay = _enemyInstance.battleScene._DelayedFuncCall(0);
		delay.setPointerObject(enemyInstance);
		delay.setDelay( 1f );
		delay.setSelfDestroy();
		delay.setVoidFunction( DelayedAttack);
	}
	
	void DelayedAttack(PlayerMonsterInstance attacker, EnemyInstance enemyInstance, float damage, int element, int attackType)
	{
		// Uses the enemy the call is given, not the shared field.
		enemyInstance.battleScene.MakePlayerGetHurt( enemyInstance.enemyData.enemyAttack, 0, false, false);
	}

	void _ReInit()
	{
		rebornControlTwins_Preb = (GameObject) Resources.Load("ChestMapGUI/GiveBirthToTwins");
		
		rebornTwins_Preb = (GameObject) Resources.Load("ChestMapGUI/GiveBirthToTwinsSummon");
		
		effect_GO = (GameObject) Object.Instantiate(rebornControlTwins_Preb);
		
		NGUITools.SetActive(effect_GO, true);
		
		CaveBossFightSceneScript.realTeam[0].enemyInstance.enemyImage.StartCoroutine(CaveBossFightSceneScript.realTeam[0].enemyInstance.enemyImage.moveToTargetPosition(
			_enemyInstance1.gameObject.transform.localPosition, .1f));

		distanceOfMontsers = Vector3.Distance(CaveBossFightSceneScript.realTeam[0].enemyInstance.gameObject.transform.localPosition,
		                                      _enemyInstance1.gameObject.transform.localPosition);
		
		// x is shifted by a quarter of the distance and y lowered by 140; e.g. _enemyInstance1 at
		// (100, 50, 0) with a distance of 200 gives (150, −90, 0).
		effect_GO.transform.getChild(0).getChild(0).localPosition =
			new Vector3(_enemyInstance1.gameObject.transform.localPosition.x+distanceOfMontsers/4,
			            _enemyInstance1.gameObject.transform.localPosition.y-140,
			            _enemyInstance1.gameObject.transform.localPosition.z);
		
		// Placed width / 4 left of the first child, at y −140.
		effect_GO.transform.getChild(0).getChild(1).localPosition =
			new Vector3(-width / 4 + effect_GO.transform.getChild(0).getChild(0).localPosition.x, -140, 0);
		
		_enemyInstance.battleScene.StartCoroutine(_enemyInstance.battleScene._setMonsterPosition(null,  -width*.75f,  -50,  0.1f, 0.1f, _enemyInstance));
		
		PuzzleManager._resetState();
	}
}
