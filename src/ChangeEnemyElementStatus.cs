/*
 * Changes one enemy's element to _changeToElement for numOfTurn turns. Activate records the enemy
 * and its starting element. Activate2 runs after every enemy's Activate; it sets the new element
 * and raises the change event. DeActivate sets the recorded element back and raises the event
 * again.
 */
using UnityEngine;

public class ChangeEnemyElementStatus : EnemyStatus {
	private int _changeToElement;
	private int _oriElement;
	
	EnemyInstance _enemyInstance;
	
	bool partialDeactivated = false;
	
	//bool for saving
	bool skipActivate2 = false;
	
	bool isRestoring = false;
	
	public ChangeEnemyElementStatus (int numOfTurn, int changeToElement, int id) {
		this.numOfTurn = numOfTurn;
		_changeToElement = changeToElement;
		this.id = id;
	}
	
	//for save and load, same as __template
	public ChangeEnemyElementStatus(int[] saveArray, ref int saveArrayCounter) {
	}	
	
	public override void Activate (EnemyInstance enemyInstance) {
		this.enemyInstance = _enemyInstance = enemyInstance;
		// This is read in Activate, before any Activate2 of the skill has changed it.
		_oriElement = enemyInstance.enemyData.element;
		battleScene.AddRoundAffectData(this);
	}
	
	//called when all enemy in front finished activating stuff
	public override void Activate2 (EnemyInstance enemyInstance) {
		enemyInstance.enemyData.element = _changeToElement;
		SkillInstance.SkillChangeElementEvent(enemyInstance, _changeToElement);
	}
	
	public override void DeActivate() {	
		_enemyInstance.enemyData.element = _oriElement;
		SkillInstance.SkillChangeElementEvent(_enemyInstance, _oriElement);
		battleScene.RemoveRoundAffectData(this);
		thisStatusIsRemovedFunc();
	}

	//for save
	public override void Save(int[] saveArray, ref int saveArrayCounter) {
	}
}
