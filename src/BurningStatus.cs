using UnityEngine;

/// <summary>
/// Burn on one enemy; the original element and the particle effect are kept so they can be put back
/// on removal.
/// </summary>
public class BurningStatus : EnemyStatus {
	public int _oriElement;
	
	Texture _monsterFaceTex;
	private EnemyInstance _enemyInstance;
	
	bool partialDeactivated = false;
	
	//bool for saving
	bool skipActivate2 = false;
	ParticleSystem fireStatic;
	
	/// <summary>
	/// Set while a save is being loaded, so effects that are already applied are not applied again.
	/// </summary>
	bool isRestoring = false;
	
	private float _damagePercent;
	
	public BurningStatus (int numOfTurn, float damagePercent, int id, PlayerMonsterInstance playerMonster) {
	}

	//for save and load, same as __template
	public BurningStatus(int[] saveArray, ref int saveArrayCounter) {
	}	
	
	public override void Activate(EnemyInstance enemyInstance) {	
	}
	
	public override void Activate2(EnemyInstance enemyInstance) {
	}
	
	/// <summary>
	/// Deals the burn damage each enemy round; delayTime is by reference so the effect can hold the
	/// round for its animation.
	/// </summary>
	public override void FunctionCalledEachEnemyRound(EnemyInstance enemyInstance, ref float delayTime) {
	}

	/// <summary>
	/// Must put back the original element and stop fireStatic.
	/// </summary>
	public override void DeActivate() {
	}
	
	//for save
	public override void Save(int[] saveArray, ref int saveArrayCounter) {
	}
}
