/*
 * While in force, every magnitude passed through the player HP-change event is set to 0, whatever
 * forceHeal is; DeActivate unhooks it.
 */
using UnityEngine;

public class CannotRecoverStatus : PlayerStatus {
	public CannotRecoverStatus (int numOfTurn, int id) {
		this.numOfTurn = numOfTurn;
		this.id = id;
	}
	
	//for save and load, same as __template
	public CannotRecoverStatus(int[] saveArray, ref int saveArrayCounter) {
	}	

	public override void Activate() {
		SkillInstance.alterPlayerHPEvent += StopRecover;
		battleScene.AddRoundAffectData(this);
	}
	
	public override void DeActivate() {
		SkillInstance.alterPlayerHPEvent -= StopRecover;
		battleScene.RemoveRoundAffectData(this);
		thisStatusIsRemovedFunc();
	}
	
	void StopRecover(ref float magnitude, bool forceHeal) {
		magnitude = 0;
	}
	
	//for save
	public override void Save(int[] saveArray, ref int saveArrayCounter) {
	}
}
