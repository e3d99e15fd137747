/*
 * Raises the labyrinth's attackAll count while the status is in force and lowers it again when the
 * status ends.
 */
using UnityEngine;

public class AttackAllPlayerStatus : PlayerStatus {
	public AttackAllPlayerStatus (int numOfTurn, int id) {
		this.numOfTurn = numOfTurn;
		this.id = id;
	}
	
	//for save and load, same as __template
	public AttackAllPlayerStatus(int[] saveArray, ref int saveArrayCounter) {
	}	
	
	public override void Activate() {	
		// This is a counter, not a flag: two statuses in force add 2, and ending one leaves the
		// other's 1 in place.
		SkillInstance.lab.attackAll++;
		battleScene.AddRoundAffectData(this);
	}
	
	public override void DeActivate() {
		SkillInstance.lab.attackAll--;
		battleScene.RemoveRoundAffectData(this);
		thisStatusIsRemovedFunc();
	}
	
	//for save
	public override void Save(int[] saveArray, ref int saveArrayCounter) {
	}
}
