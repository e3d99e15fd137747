using UnityEngine;

public class AttackAllPlayerStatus : PlayerStatus {
	public AttackAllPlayerStatus (int numOfTurn, int id) {
	}
	
	//for save and load, same as __template
	public AttackAllPlayerStatus(int[] saveArray, ref int saveArrayCounter) {
	}	
	
	public override void Activate() {	
	}
	
	public override void DeActivate() {
	}
	
	//for save
	public override void Save(int[] saveArray, ref int saveArrayCounter) {
	}
}
