/*
 * An enemy status that turns its enemy to fire for its turns and burns it each enemy round for a
 * share of its max HP. Activate records the enemy and its element and registers the status with
 * the battle scene. Activate2 runs once every enemy has taken the first step; it changes the
 * element and adds the particle object. DeActivate restores the recorded element and destroys that
 * object.
 */
using UnityEngine;

public class BurningStatus : EnemyStatus {
	public int _oriElement;
	
	Texture _monsterFaceTex;
	private EnemyInstance _enemyInstance;
	
	bool partialDeactivated = false;
	
	//bool for saving
	bool skipActivate2 = false;
	ParticleSystem fireStatic;
	
	bool isRestoring = false;
	
	private float _damagePercent;
	
	public BurningStatus (int numOfTurn, float damagePercent, int id, PlayerMonsterInstance playerMonster) {
		this.numOfTurn = numOfTurn;
		_damagePercent = damagePercent;
		this.id = id;
		// The caster's face texture is kept only when the caster has a face material; otherwise
		// null is kept.
		_monsterFaceTex = playerMonster.JFaceMaterial != null ? playerMonster.JFaceMaterial.mainTexture : null;
	}

	//for save and load, same as __template
	public BurningStatus(int[] saveArray, ref int saveArrayCounter) {
	}	
	
	public override void Activate(EnemyInstance enemyInstance) {	
		this.enemyInstance = _enemyInstance = enemyInstance;
		// This is read before Activate2 overwrites it, so DeActivate can put it back.
		_oriElement = enemyInstance.enemyData.element;
		battleScene.AddRoundAffectData(this);
	}
	
	/// <summary>
	/// The enemy catches fire: it takes the fire's element, the fire showing on it.
	/// </summary>
	public override void Activate2(EnemyInstance enemyInstance) {
		enemyInstance.enemyData.element = (int)Monster.Element.FIRE;
		SkillInstance.SkillChangeElementEvent(enemyInstance, (int)Monster.Element.FIRE);
		GameObject fire = new GameObject("fireStatic");
		fire.transform.parent = enemyInstance.transform;
		fireStatic = fire.AddComponent<ParticleSystem>();
	}
	
	public override void FunctionCalledEachEnemyRound(EnemyInstance enemyInstance, ref float delayTime) {
		if (!enemyInstance.JIsAlive())
			return;
		// Example: maxHp 5000 and _damagePercent 0.05 deal 250 as forced damage, whatever the
		// team's attack is.
		battleScene.AlterToEnemyDamageForced(enemyInstance, enemyInstance.enemyData.maxHp * _damagePercent);
		// Each burn adds the enemy-attack spacing to the round's delay.
		delayTime += TimeConfig.SPERATE_ENEMYATTACK;
	}

	public override void DeActivate() {
		_enemyInstance.enemyData.element = _oriElement;
		SkillInstance.SkillChangeElementEvent(_enemyInstance, _oriElement);
		Object.Destroy(fireStatic.gameObject);
		battleScene.RemoveRoundAffectData(this);
		thisStatusIsRemovedFunc();
	}
	
	//for save
	public override void Save(int[] saveArray, ref int saveArrayCounter) {
	}
}
